/*
 * Declares two sealed classes, each with one static read-only field of its own type that stays
 * null.
 */
namespace BaseLibNet2020
{
    internal sealed class ActivatorLoader
    {
      internal static readonly ActivatorLoader categoryAvailable;
    }

    internal sealed class ActivatorManager
    {
      protected internal static readonly ActivatorManager categoryAvailable;
    }
}
