/*
 * Returns the runtime type handle of DevExpress.Forms.Message, fixed when the code is compiled.
 */
namespace BaseLibNet2020
{
  using System;

  internal sealed class DirectoryFactory
  {
    internal static RuntimeTypeHandle InsertCommand() => typeof(DevExpress.Forms.Message).TypeHandle;
  }
}
