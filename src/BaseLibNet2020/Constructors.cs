namespace BaseLibNet2020
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Creates an empty panel control.
  /// </summary>
  internal sealed class AspectContext
  {
    internal static DevExpress.XtraEditors.PanelControl InsertCommand() => new DevExpress.XtraEditors.PanelControl();
  }

  /// <summary>
  /// Wraps a message in a new exception, for the error log.
  /// </summary>
  internal sealed class BookmarkDesigner
  {
    internal static Exception InsertCommand(string message) => new Exception(message);
  }

  /// <summary>
  /// Creates the arguments of an OnDefaultValue event, with no name and no value yet.
  /// </summary>
  internal sealed class BookmarkInfo
  {
    internal static TeltaZo.AutoFieldsControl.OnDefaultValueArgs InsertCommand() => new TeltaZo.AutoFieldsControl.OnDefaultValueArgs();
  }

  /// <summary>
  /// Creates a lookup column bound to the named field.
  /// </summary>
  internal sealed class BookmarkService
  {
    internal static DevExpress.XtraEditors.Controls.LookUpColumnInfo InsertCommand(string fieldName) => new DevExpress.XtraEditors.Controls.LookUpColumnInfo(fieldName);
  }

  /// <summary>
  /// Creates an empty desktop context menu.
  /// </summary>
  internal sealed class BuilderDictionary
  {
    internal static System.Windows.Forms.ContextMenu InsertCommand() => new System.Windows.Forms.ContextMenu();
  }

  /// <summary>
  /// Creates a stopped form timer.
  /// </summary>
  internal sealed class BuilderOptions
  {
    internal static System.Windows.Forms.Timer InsertCommand() => new System.Windows.Forms.Timer();
  }

  /// <summary>
  /// Creates an empty, growable memory stream.
  /// </summary>
  internal sealed class CommandSet
  {
    internal static System.IO.MemoryStream InsertCommand() => new System.IO.MemoryStream();
  }

  /// <summary>
  /// Creates an empty desktop menu item.
  /// </summary>
  internal sealed class CommandTable
  {
    internal static System.Windows.Forms.MenuItem InsertCommand() => new System.Windows.Forms.MenuItem();
  }

  /// <summary>
  /// Creates an empty list of text and value pairs.
  /// </summary>
  internal sealed class ComponentDictionary
  {
    internal static List<Tuple<string, object>> InsertCommand() => new List<Tuple<string, object>>();
  }

  /// <summary>
  /// Creates an empty image combo item.
  /// </summary>
  internal sealed class ComponentSettings
  {
    internal static DevExpress.XtraEditors.Controls.ImageComboBoxItem InsertCommand() => new DevExpress.XtraEditors.Controls.ImageComboBoxItem();
  }

  /// <summary>
  /// Opens a reader on the stream; disposing the reader closes the stream.
  /// </summary>
  internal sealed class ConfigSet
  {
    internal static System.IO.StreamReader InsertCommand(System.IO.Stream stream) => new System.IO.StreamReader(stream);
  }

  /// <summary>
  /// Creates an empty string builder.
  /// </summary>
  internal sealed class ConnectionStream
  {
    internal static System.Text.StringBuilder InsertCommand() => new System.Text.StringBuilder();
  }

  /// <summary>
  /// Pairs a text with a value.
  /// </summary>
  internal sealed class ControlResolver
  {
    internal static Tuple<string, object> InsertCommand(string text, object value) => new Tuple<string, object>(text, value);
  }

  /// <summary>
  /// Creates an empty XML document.
  /// </summary>
  internal sealed class ControlScope
  {
    internal static System.Xml.XmlDocument InsertCommand() => new System.Xml.XmlDocument();
  }

  /// <summary>
  /// Sets the nullable to the given value, so it then has a value.
  /// </summary>
  internal sealed class DatabaseContext
  {
    internal static void InsertCommand(ref double? scale, double value) => scale = new double?(value);
  }

  /// <summary>
  /// Creates XML writer settings with the defaults.
  /// </summary>
  internal sealed class DeviceSet
  {
    internal static System.Xml.XmlWriterSettings InsertCommand() => new System.Xml.XmlWriterSettings();
  }

  /// <summary>
  /// Creates a string format with the defaults (near alignment, no flags).
  /// </summary>
  internal sealed class DialogLayout
  {
    internal static System.Drawing.StringFormat InsertCommand() => new System.Drawing.StringFormat();
  }

  /// <summary>
  /// Creates an empty list of row positions.
  /// </summary>
  internal sealed class DockingPaneType
  {
    internal static List<int> InsertCommand() => new List<int>();
  }

  /// <summary>
  /// Sets the nullable to the given value, so it then has a value.
  /// </summary>
  internal sealed class DriveEditor
  {
    internal static void InsertCommand(ref int? decimals, int value) => decimals = new int?(value);
  }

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
