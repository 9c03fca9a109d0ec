/*
 * Casts an object to NewInstanceMessageEventHandler, throwing InvalidCastException for other
 * types; null passes.
 */
namespace BaseLibNet2020
{
  using TeltaZo;

  internal sealed class IconDesigner
  {
    internal static NewInstanceMessageEventHandler InsertCommand(object categoryAvailable) => (NewInstanceMessageEventHandler)categoryAvailable;
  }
}
