/*
 * Declares a sealed class with one protected internal static read-only field of its own type, left
 * null.
 */
namespace BaseLibNet2020
{
  internal sealed class ActivatorFactory
  {
    protected internal static readonly ActivatorFactory categoryAvailable;
  }
}
