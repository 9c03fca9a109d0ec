/*
 * Gives a byte array's length as nuint: 16 bytes give 16, and a null array throws
 * NullReferenceException.
 */
namespace BaseLibNet2020
{
  internal sealed class StubFactory
  {
    internal static nuint InsertCommand(byte[] outputParameters) => (nuint)outputParameters.Length;
  }
}
