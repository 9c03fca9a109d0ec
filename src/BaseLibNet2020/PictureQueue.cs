/*
 * Casts an object to IComponent: any implementing type passes, other types throw
 * InvalidCastException and null passes.
 */
namespace BaseLibNet2020
{
  internal sealed class PictureQueue
  {
    internal static System.ComponentModel.IComponent InsertCommand(object categoryAvailable)
    {
      return (System.ComponentModel.IComponent)categoryAvailable;
    }
  }
}
