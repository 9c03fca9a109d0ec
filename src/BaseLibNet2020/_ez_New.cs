namespace BaseLibNet2020
{
  using System;

  /// <summary>
  /// Creates an empty tab control.
  /// </summary>
  internal sealed class EmulatorSet
  {
    internal static DevExpress.XtraTab.XtraTabControl InsertCommand() => new DevExpress.XtraTab.XtraTabControl();
  }

  /// <summary>
  /// Creates the default global settings object.
  /// </summary>
  internal sealed class FunctionDesigner
  {
    internal static TeltaZo.DaltaraGlobal InsertCommand() => new TeltaZo.DaltaraGlobal();
  }

  /// <summary>
  /// Creates an empty form.
  /// </summary>
  internal sealed class FunctionProvider
  {
    internal static System.Windows.Forms.Form InsertCommand() => new System.Windows.Forms.Form();
  }

  /// <summary>
  /// Creates a text writer over a stream (UTF-8).
  /// </summary>
  internal sealed class FunctionToken
  {
    internal static System.IO.StreamWriter InsertCommand(System.IO.Stream stream) => new System.IO.StreamWriter(stream);
  }

  /// <summary>
  /// Creates a font of the family, size in points and style.
  /// </summary>
  internal sealed class IconEditor
  {
    internal static System.Drawing.Font InsertCommand(System.Drawing.FontFamily family, float emSize, System.Drawing.FontStyle style) => new System.Drawing.Font(family, emSize, style);
  }

  /// <summary>
  /// Creates a data-bound check box.
  /// </summary>
  internal sealed class ImageFactory
  {
    internal static TeltaZo.CheckEdit InsertCommand() => new TeltaZo.CheckEdit();
  }

  /// <summary>
  /// Creates a graphics cache over a graphics surface.
  /// </summary>
  internal sealed class ImageSerializer
  {
    internal static DevExpress.Utils.Drawing.GraphicsCache InsertCommand(System.Drawing.Graphics graphics) => new DevExpress.Utils.Drawing.GraphicsCache(graphics);
  }

  /// <summary>
  /// Creates a data-bound label.
  /// </summary>
  internal sealed class LineTable
  {
    internal static TeltaZo.LabelControl InsertCommand() => new TeltaZo.LabelControl();
  }

  /// <summary>
  /// Creates the exception thrown for an argument the conversion does not support.
  /// </summary>
  internal sealed class StubType
  {
    internal static Exception InsertCommand(string message) => new ArgumentException(message);
  }

  /// <summary>
  /// Creates a plain object to lock on.
  /// </summary>
  internal sealed class SymbolList
  {
    internal static object InsertCommand() => new object();
  }

  /// <summary>
  /// Creates an empty set of init arguments.
  /// </summary>
  internal sealed class TreeNodeSet
  {
    internal static TeltaZo.AutoFieldsControl.OnInitArgs InsertCommand() => new TeltaZo.AutoFieldsControl.OnInitArgs();
  }

  /// <summary>
  /// Creates a solid brush of the colour.
  /// </summary>
  internal sealed class TreeNodeType
  {
    internal static System.Drawing.Brush InsertCommand(System.Drawing.Color color) => new System.Drawing.SolidBrush(color);
  }

  /// <summary>
  /// Creates a 32-bit bitmap of the width and height.
  /// </summary>
  internal sealed class Window
  {
    internal static System.Drawing.Bitmap InsertCommand(int width, int height) => new System.Drawing.Bitmap(width, height);
  }
}
