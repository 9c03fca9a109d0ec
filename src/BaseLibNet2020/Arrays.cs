/*
 * Allocates arrays of four element types by length. Each element starts at its default value, and
 * a negative length throws OverflowException.
 */
namespace BaseLibNet2020
{
  using System.Reflection.Emit;
  using DevExpress.XtraTreeList.Columns;

  internal sealed class FunctionEditor
  {
    internal static TreeListColumn[] InsertCommand(int categoryAvailable) => new TreeListColumn[categoryAvailable];
  }

  internal sealed class NetworkInfo
  {
    internal static float[] InsertCommand(int categoryAvailable) => new float[categoryAvailable];
  }

  internal sealed class NetworkType
  {
    /// <summary>
    /// OpCode is a struct, so the new array holds default OpCode values rather than nulls.
    /// </summary>
    internal static OpCode[] InsertCommand(int categoryAvailable) => new OpCode[categoryAvailable];
  }

  internal sealed class PartitionAttribute
  {
    internal static byte[] InsertCommand(int categoryAvailable) => new byte[categoryAvailable];
  }
}
