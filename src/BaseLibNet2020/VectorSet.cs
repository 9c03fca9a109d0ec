/*
 * Allocates an int array of the given length with all elements 0; a negative length throws
 * OverflowException.
 */
namespace BaseLibNet2020
{
  internal sealed class VectorSet
  {
    internal static int[] InsertCommand(int value) => new int[value];
  }
}
