/*
 * Declares a sealed class with a protected internal static read-only field of its own type, which
 * stays null.
 */
namespace BaseLibNet2020
{
  internal sealed class ActivatorContext
  {
    protected internal static readonly ActivatorContext categoryAvailable;
  }
}
