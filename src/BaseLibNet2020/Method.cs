/*
 * Returns the runtime type handle of short, the same handle on each call.
 */
namespace BaseLibNet2020
{
  using System;

  internal sealed class Method
  {
    internal static RuntimeTypeHandle InsertCommand() => typeof(short).TypeHandle;
  }
}
