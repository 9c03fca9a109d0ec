/*
 * Allocates a string array of the given length, with every element null at first.
 */
namespace BaseLibNet2020
{
  internal sealed class PageSerializer
  {
    internal static string[] InsertCommand(int capacity) => new string[capacity];
  }
}
