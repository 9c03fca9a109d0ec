/*
 * Returns the runtime type handle of the FormWindowState enum.
 */
namespace BaseLibNet2020
{
  using System;
  using System.Windows.Forms;

  internal sealed class ProjectDictionary
  {
    internal static RuntimeTypeHandle InsertCommand() => typeof(FormWindowState).TypeHandle;
  }
}
