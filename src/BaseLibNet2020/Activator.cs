/*
 * Declares a sealed class holding one unassigned, and therefore null, static read-only field of
 * its own type.
 */
namespace BaseLibNet2020
{
  internal sealed class Activator
  {
    internal static readonly Activator categoryAvailable;
  }
}
