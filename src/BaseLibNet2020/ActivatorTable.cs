/*
 * Holds one static SimpleProtection field that, unlike its neighbours' fields, is not read-only
 * and so can be reassigned.
 */
namespace BaseLibNet2020
{
  using TeltaZo;

  internal sealed class ActivatorTable
  {
    internal static SimpleProtection categoryAvailable;
  }
}
