/*
 * Returns the runtime type handle of long, the same handle on each call.
 */
namespace BaseLibNet2020
{
  using System;

  internal sealed class DriveProvider
  {
    internal static RuntimeTypeHandle InsertCommand() => typeof(long).TypeHandle;
  }
}
