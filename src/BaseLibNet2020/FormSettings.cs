/*
 * Returns the runtime type handle of the Angle type found through the namespaces imported above.
 */
namespace BaseLibNet2020
{
  using System;
  using TeltaZo;
  using DaltaraMath;

  internal sealed class FormSettings
  {
    internal static RuntimeTypeHandle InsertCommand()
    {
      return typeof(Angle).TypeHandle;
    }
  }
}
