/*
 * Returns the runtime type handle of System.Drawing.Color, resolved through typeof.
 */
namespace BaseLibNet2020
{
  using System;

  internal sealed class RegistryLoader
  {
    internal static RuntimeTypeHandle InsertCommand() => typeof(System.Drawing.Color).TypeHandle;
  }
}
