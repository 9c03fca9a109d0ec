/*
 * Declares a sealed class with one static read-only self-typed field and no initializer, so the
 * field is null.
 */
namespace BaseLibNet2020
{
  internal sealed class ActivatorDictionary
  {
    internal static readonly ActivatorDictionary categoryAvailable;
  }
}
