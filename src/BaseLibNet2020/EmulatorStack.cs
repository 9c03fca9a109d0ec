/*
 * Allocates a char array of the given length filled with '\0'; a negative length throws
 * OverflowException.
 */
namespace BaseLibNet2020
{
  internal sealed class EmulatorStack
  {
    internal static char[] InsertCommand(int categoryAvailable) => new char[categoryAvailable];
  }
}
