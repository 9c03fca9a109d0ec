/*
 * Returns the runtime type handle of int, resolved through typeof.
 */
namespace BaseLibNet2020
{
  using System;

  internal sealed class IconStream
  {
    internal static RuntimeTypeHandle InsertCommand() => typeof(int).TypeHandle;
  }
}
