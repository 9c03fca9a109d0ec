/*
 * Declares a sealed class with a single static read-only field of its own type, which is never
 * assigned and so is null.
 */
namespace BaseLibNet2020
{
  internal sealed class ActionScope
  {
    internal static readonly ActionScope categoryAvailable;
  }
}
