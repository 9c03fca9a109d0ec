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
}
