namespace BaseLibNet2020
{
  using System;

  /// <summary>
  /// Cast to a nullable Color; anything that is not a boxed Color gives null.
  /// </summary>
  internal sealed class MenuSettings
  {
    internal static System.Drawing.Color? InsertCommand(object categoryAvailable) => categoryAvailable as System.Drawing.Color?;
  }
}
