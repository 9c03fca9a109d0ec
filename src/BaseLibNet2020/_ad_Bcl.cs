namespace BaseLibNet2020
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Reflection;

  /// <summary>
  /// Joins two strings; a null part counts as empty.
  /// </summary>
  internal sealed class AspectEditor
  {
    internal static string InsertCommand(string first, string second) => string.Concat(first, second);
  }

  /// <summary>
  /// Creates an empty temporary file and gives its full path.
  /// </summary>
  internal sealed class AspectManager
  {
    internal static string InsertCommand() => System.IO.Path.GetTempFileName();
  }

  /// <summary>
  /// Writes the number as text in the current culture.
  /// </summary>
  internal sealed class AspectType
  {
    internal static string InsertCommand(ref int value) => value.ToString();
  }

  /// <summary>
  /// Encodes a script so that it can stand inside a quoted HTML attribute.
  /// </summary>
  internal sealed class AssemblyContext
  {
    internal static string InsertCommand(string value) => System.Web.HttpUtility.HtmlAttributeEncode(value);
  }

  /// <summary>
  /// Creates an XML writer that writes into the string builder with the given settings.
  /// </summary>
  internal sealed class AssistantAttribute
  {
    internal static System.Xml.XmlWriter InsertCommand(System.Text.StringBuilder output, System.Xml.XmlWriterSettings settings) => System.Xml.XmlWriter.Create(output, settings);
  }

  /// <summary>
  /// Compares two numbers: negative, zero or positive.
  /// </summary>
  internal sealed class AssistantProvider
  {
    internal static int InsertCommand(ref int value, int other) => value.CompareTo(other);
  }

  /// <summary>
  /// The system error icon (the hand).
  /// </summary>
  internal sealed class AssistantScope
  {
    internal static System.Drawing.Icon InsertCommand() => System.Drawing.SystemIcons.Hand;
  }

  /// <summary>
  /// Adds an entry; a key already present throws ArgumentException.
  /// </summary>
  internal sealed class AssistantStack
  {
    internal static void InsertCommand(Dictionary<string, string> dictionary, string key, string value) => dictionary.Add(key, value);
  }

  /// <summary>
  /// Joins all the strings of the array; null entries count as empty.
  /// </summary>
  internal sealed class AssistantTable
  {
    internal static string InsertCommand(string[] values) => string.Concat(values);
  }

  /// <summary>
  /// The family of the font.
  /// </summary>
  internal sealed class BitmapEventArgs
  {
    internal static System.Drawing.FontFamily InsertCommand(System.Drawing.Font font) => font.FontFamily;
  }

  /// <summary>
  /// Whether two types are the same; two nulls are equal.
  /// </summary>
  internal sealed class BookmarkAttribute
  {
    internal static bool InsertCommand(Type left, Type right) => left == right;
  }

  /// <summary>
  /// The type that declares the member.
  /// </summary>
  internal sealed class BookmarkLoader
  {
    internal static Type InsertCommand(MemberInfo member) => member.DeclaringType;
  }

  /// <summary>
  /// Starts an enumeration of the pairs.
  /// </summary>
  internal sealed class BookmarkOptions
  {
    internal static IEnumerator<ValueTuple<string, object>> InsertCommand(IEnumerable<ValueTuple<string, object>> items) => items.GetEnumerator();
  }

  /// <summary>
  /// The key code of the pressed key, without modifiers.
  /// </summary>
  internal sealed class Builder
  {
    internal static System.Windows.Forms.Keys InsertCommand(System.Windows.Forms.KeyEventArgs e) => e.KeyCode;
  }

  /// <summary>
  /// The system error icon.
  /// </summary>
  internal sealed class BuilderFactory
  {
    internal static System.Drawing.Icon InsertCommand() => System.Drawing.SystemIcons.Error;
  }

  /// <summary>
  /// The system information icon.
  /// </summary>
  internal sealed class BuilderLoader
  {
    internal static System.Drawing.Icon InsertCommand() => System.Drawing.SystemIcons.Information;
  }

  /// <summary>
  /// Adds the pattern to the set; false when that same pattern object is already there.
  /// </summary>
  internal sealed class BookmarkStream
  {
    internal static bool InsertCommand(HashSet<System.Text.RegularExpressions.Regex> patterns, System.Text.RegularExpressions.Regex pattern) => patterns.Add(pattern);
  }

  /// <summary>
  /// Moves the list enumerator to the next operand; false past the end.
  /// </summary>
  internal sealed class BuilderDesigner
  {
    internal static bool InsertCommand(ref List<DevExpress.Data.Filtering.CriteriaOperator>.Enumerator enumerator) => enumerator.MoveNext();
  }

  /// <summary>
  /// Sets the inner spacing of the caption.
  /// </summary>
  internal sealed class BuilderStack
  {
    internal static void FreeProject(System.Windows.Forms.Control control, System.Windows.Forms.Padding padding) => control.Padding = padding;
  }

  /// <summary>
  /// Removes every row entry from the list.
  /// </summary>
  internal sealed class ClientAttribute
  {
    internal static void InsertCommand(List<TeltaZo.AutoFieldsControl.ProjectQueue> list) => list.Clear();
  }

  /// <summary>
  /// The surface to paint on.
  /// </summary>
  internal sealed class ClientDesigner
  {
    internal static System.Drawing.Graphics InsertCommand(System.Windows.Forms.PaintEventArgs e) => e.Graphics;
  }

  /// <summary>
  /// Sets the caption of the menu item.
  /// </summary>
  internal sealed class ClientEditor
  {
    internal static void InsertCommand(System.Windows.Forms.MenuItem item, string text) => item.Text = text;
  }

  /// <summary>
  /// Opens an element with the given name.
  /// </summary>
  internal sealed class ClientLoader
  {
    internal static void InsertCommand(System.Xml.XmlWriter writer, string localName) => writer.WriteStartElement(localName);
  }

  /// <summary>
  /// Adds the control to the list.
  /// </summary>
  internal sealed class ClientToken
  {
    internal static void InsertCommand(List<System.Windows.Forms.Control> list, System.Windows.Forms.Control control) => list.Add(control);
  }

  /// <summary>
  /// Whether two types differ; a null and a type differ.
  /// </summary>
  internal sealed class CommandCollection
  {
    internal static bool InsertCommand(Type left, Type right) => left != right;
  }

  /// <summary>
  /// Whether the nullable holds a value.
  /// </summary>
  internal sealed class CommandDesigner
  {
    internal static bool InsertCommand(ref double? value) => value.HasValue;
  }

  /// <summary>
  /// The element the enumerator stands on.
  /// </summary>
  internal sealed class CommandHelper
  {
    internal static object InsertCommand(IEnumerator enumerator) => enumerator.Current;
  }

  /// <summary>
  /// Whether a Fields definition of that name exists; a null name throws ArgumentNullException.
  /// </summary>
  internal sealed class CommandQueue
  {
    internal static bool InsertCommand(Dictionary<string, TeltaZo.Fields.IDefinition> definitions, string name) => definitions.ContainsKey(name);
  }

  /// <summary>
  /// Appends a menu item to the collection and gives its index.
  /// </summary>
  internal sealed class CommandStream
  {
    internal static int InsertCommand(System.Windows.Forms.Menu.MenuItemCollection items, System.Windows.Forms.MenuItem item) => items.Add(item);
  }

  /// <summary>
  /// Whether the text is null or empty.
  /// </summary>
  internal sealed class CommandToken
  {
    internal static bool InsertCommand(string value) => string.IsNullOrEmpty(value);
  }

  /// <summary>
  /// Appends a new menu item with the given caption ("-" makes a separator).
  /// </summary>
  internal sealed class CommandTree
  {
    internal static System.Windows.Forms.MenuItem InsertCommand(System.Windows.Forms.Menu.MenuItemCollection items, string caption) => items.Add(caption);
  }

  /// <summary>
  /// Reads the field's value from the object; null for a static field.
  /// </summary>
  internal sealed class ConditionList
  {
    internal static object InsertCommand(FieldInfo field, object obj) => field.GetValue(obj);
  }

  /// <summary>
  /// The "not set" marker read as a colour, which is Color.Empty.
  /// </summary>
  internal sealed class ConditionSerializer
  {
    internal static System.Drawing.Color InsertCommand(TeltaZo.Defs.NullValue value) => value;
  }

  /// <summary>
  /// The text of the control.
  /// </summary>
  internal sealed class ConditionStack
  {
    internal static string InsertCommand(System.Windows.Forms.Control control) => control.Text;
  }

  /// <summary>
  /// Redraws the control at once.
  /// </summary>
  internal sealed class ConfigCollection
  {
    internal static void InsertCommand(System.Windows.Forms.Control control) => control.Refresh();
  }

  /// <summary>
  /// Starts an enumeration of the collection.
  /// </summary>
  internal sealed class ConfigFactory
  {
    internal static IEnumerator InsertCommand(IEnumerable items) => items.GetEnumerator();
  }

  /// <summary>
  /// The definition registered under the name; an unknown name throws KeyNotFoundException.
  /// </summary>
  internal sealed class ConfigResolver
  {
    internal static TeltaZo.AutoFieldsControl.DataDefinitionAttribute InsertCommand(Dictionary<string, TeltaZo.AutoFieldsControl.DataDefinitionAttribute> fields, string name) => fields[name];
  }

  /// <summary>
  /// Escapes the regular-expression characters of the text, so the pattern matches it literally.
  /// </summary>
  internal sealed class ConfigScope
  {
    internal static string InsertCommand(string text) => System.Text.RegularExpressions.Regex.Escape(text);
  }

  /// <summary>
  /// Whether two members differ; a null and a member differ.
  /// </summary>
  internal sealed class ConfigService
  {
    internal static bool InsertCommand(MemberInfo left, MemberInfo right) => left != right;
  }

  /// <summary>
  /// The larger of two numbers.
  /// </summary>
  internal sealed class ConnectionConverter
  {
    internal static int InsertCommand(int first, int second) => Math.Max(first, second);
  }

  /// <summary>
  /// Releases the lock on the object; the calling thread must hold it.
  /// </summary>
  internal sealed class ConnectionHelper
  {
    internal static void InsertCommand(object lockObject) => System.Threading.Monitor.Exit(lockObject);
  }

  /// <summary>
  /// Reads a whole number from text; text that is not a number throws FormatException.
  /// </summary>
  internal sealed class ContextLoader
  {
    internal static int InsertCommand(string text) => int.Parse(text);
  }

  /// <summary>
  /// Starts an enumeration of the collection.
  /// </summary>
  internal sealed class ControlContext
  {
    internal static IEnumerator InsertCommand(IEnumerable items) => items.GetEnumerator();
  }

  /// <summary>
  /// Adds a handler to the application's idle event; it stays until removed.
  /// </summary>
  internal sealed class ControlEventArgs
  {
    internal static void InsertCommand(EventHandler handler) => System.Windows.Forms.Application.Idle += handler;
  }

  /// <summary>
  /// Writes the text to the writer.
  /// </summary>
  internal sealed class DatabaseConverter
  {
    internal static void InsertCommand(System.IO.TextWriter writer, string value) => writer.Write(value);
  }

  /// <summary>
  /// Draws the outline of a rectangle given by its corner and size.
  /// </summary>
  internal sealed class DatabaseService
  {
    internal static void InsertCommand(System.Drawing.Graphics graphics, System.Drawing.Pen pen, int x, int y, int width, int height) => graphics.DrawRectangle(pen, x, y, width, height);
  }

  /// <summary>
  /// Writes an attribute with the given name and value.
  /// </summary>
  internal sealed class DatabaseType
  {
    internal static void InsertCommand(System.Xml.XmlWriter writer, string localName, string value) => writer.WriteAttributeString(localName, value);
  }

  /// <summary>
  /// Adds a group under its label; a label already present throws ArgumentException.
  /// </summary>
  internal sealed class Deployment
  {
    internal static void InsertCommand(Dictionary<string, TeltaZo.AutoFieldsControl.WindowStack> groups, string label, TeltaZo.AutoFieldsControl.WindowStack group) => groups.Add(label, group);
  }

  /// <summary>
  /// The day of the year, from 1 to 366.
  /// </summary>
  internal sealed class DeploymentDictionary
  {
    internal static int InsertCommand(ref DateTime date) => date.DayOfYear;
  }

  /// <summary>
  /// Adds a handler to the control's paint event.
  /// </summary>
  internal sealed class DeploymentOptions
  {
    internal static void InsertCommand(System.Windows.Forms.Control control, System.Windows.Forms.PaintEventHandler handler) => control.Paint += handler;
  }

  /// <summary>
  /// Sets the distance of the control's top edge from its parent's.
  /// </summary>
  internal sealed class DeploymentStack
  {
    internal static void InsertCommand(System.Windows.Forms.Control control, int top) => control.Top = top;
  }

  /// <summary>
  /// The number of row entries in the list.
  /// </summary>
  internal sealed class DeviceInfo
  {
    internal static int InsertCommand(List<TeltaZo.AutoFieldsControl.ProjectQueue> list) => list.Count;
  }

  /// <summary>
  /// The attributes of the node; null for a node that is not an element.
  /// </summary>
  internal sealed class DeviceLayout
  {
    internal static System.Xml.XmlAttributeCollection InsertCommand(System.Xml.XmlNode node) => node.Attributes;
  }

  /// <summary>
  /// Sets the width of a control (InsertCommand for a form, FreeProject for any control).
  /// </summary>
  internal sealed class DeviceQueue
  {
    internal static void InsertCommand(System.Windows.Forms.Control control, int width) => control.Width = width;

    internal static void FreeProject(System.Windows.Forms.Control control, int width) => control.Width = width;
  }

  /// <summary>
  /// Sets whether the form shows an icon in its caption bar.
  /// </summary>
  internal sealed class DeviceService
  {
    internal static void InsertCommand(System.Windows.Forms.Form form, bool value) => form.ShowIcon = value;
  }

  /// <summary>
  /// Runs the action with the given data.
  /// </summary>
  internal sealed class DeviceTree
  {
    internal static void InsertCommand(Action<object> action, object data) => action(data);
  }

  /// <summary>
  /// Whether two strings are equal, by ordinal comparison; two nulls are equal.
  /// </summary>
  internal sealed class DialogAttribute
  {
    internal static bool InsertCommand(string left, string right) => left == right;
  }

  /// <summary>
  /// The day of the month, from 1 to 31.
  /// </summary>
  internal sealed class DialogQueue
  {
    internal static int InsertCommand(ref DateTime date) => date.Day;
  }

  /// <summary>
  /// Sets how the form is shown, normal, minimized or maximized.
  /// </summary>
  internal sealed class Directory
  {
    internal static void InsertCommand(System.Windows.Forms.Form form, System.Windows.Forms.FormWindowState state) => form.WindowState = state;
  }

  /// <summary>
  /// Starts an enumeration of the editors.
  /// </summary>
  internal sealed class DirectoryLayout
  {
    internal static IEnumerator<DevExpress.XtraEditors.BaseEdit> InsertCommand(IEnumerable<DevExpress.XtraEditors.BaseEdit> editors) => editors.GetEnumerator();
  }

  /// <summary>
  /// Disposes the form and its controls.
  /// </summary>
  internal sealed class DirectoryLoader
  {
    internal static void InsertCommand(System.Windows.Forms.Form form) => form.Dispose();
  }

  /// <summary>
  /// Gives a drawing surface on the image.
  /// </summary>
  internal sealed class DirectoryQueue
  {
    internal static System.Drawing.Graphics InsertCommand(System.Drawing.Image image) => System.Drawing.Graphics.FromImage(image);
  }

  /// <summary>
  /// Sets the size of the control.
  /// </summary>
  internal sealed class DirectorySet
  {
    internal static void InsertCommand(System.Windows.Forms.Control control, System.Drawing.Size size) => control.Size = size;
  }

  /// <summary>
  /// Sets the height of a control (InsertCommand for any control, FreeProject for a form).
  /// </summary>
  internal sealed class DiskSite
  {
    internal static void InsertCommand(System.Windows.Forms.Control control, int height) => control.Height = height;

    internal static void FreeProject(System.Windows.Forms.Control control, int height) => control.Height = height;
  }

  /// <summary>
  /// The height of a control (InsertCommand for any control, FreeProject for a form).
  /// </summary>
  internal sealed class DockingPaneOptions
  {
    internal static int InsertCommand(System.Windows.Forms.Control control) => control.Height;

    internal static int FreeProject(System.Windows.Forms.Control control) => control.Height;
  }

  /// <summary>
  /// The distance of the control's top edge from its parent's.
  /// </summary>
  internal sealed class DockingPaneSerializer
  {
    internal static int InsertCommand(System.Windows.Forms.Control control) => control.Top;
  }

  /// <summary>
  /// Disposes the container and every component in it.
  /// </summary>
  internal sealed class DomainAttribute
  {
    internal static void InsertCommand(System.ComponentModel.IContainer components) => components.Dispose();
  }

  /// <summary>
  /// The size of a control: InsertCommand its whole size, FreeProject its client area.
  /// </summary>
  internal sealed class DomainFactory
  {
    internal static System.Drawing.Size InsertCommand(System.Windows.Forms.Control control) => control.Size;

    internal static System.Drawing.Size FreeProject(System.Windows.Forms.Control control) => control.ClientSize;
  }

  /// <summary>
  /// The interface of the given name that the type implements, or null.
  /// </summary>
  internal sealed class DomainList
  {
    internal static Type InsertCommand(Type type, string name) => type.GetInterface(name);
  }

  /// <summary>
  /// The sum of the top and bottom padding.
  /// </summary>
  internal sealed class DomainQueue
  {
    internal static int InsertCommand(ref System.Windows.Forms.Padding padding) => padding.Vertical;
  }

  /// <summary>
  /// The top padding.
  /// </summary>
  internal sealed class Drive
  {
    internal static int InsertCommand(ref System.Windows.Forms.Padding padding) => padding.Top;
  }

  /// <summary>
  /// Starts or stops the timer.
  /// </summary>
  internal sealed class DriveAttribute
  {
    internal static void InsertCommand(System.Windows.Forms.Timer timer, bool enabled) => timer.Enabled = enabled;
  }

  /// <summary>
  /// Whether two members are the same; two nulls are equal.
  /// </summary>
  internal sealed class DriveInfo
  {
    internal static bool InsertCommand(MemberInfo left, MemberInfo right) => left == right;
  }

  /// <summary>
  /// The whole time span in milliseconds, with fractions.
  /// </summary>
  internal sealed class DriveLoader
  {
    internal static double InsertCommand(ref TimeSpan span) => span.TotalMilliseconds;
  }

  /// <summary>
  /// Adds the pair to the list.
  /// </summary>
  internal sealed class DriveOptions
  {
    internal static void InsertCommand(List<Tuple<string, object>> list, Tuple<string, object> item) => list.Add(item);
  }

  /// <summary>
  /// Replaces every occurrence of a text with another.
  /// </summary>
  internal sealed class DriveSet
  {
    internal static string InsertCommand(string value, string oldValue, string newValue) => value.Replace(oldValue, newValue);
  }

  /// <summary>
  /// Ends the initialization of a component that supports it.
  /// </summary>
  internal sealed class DriveSettings
  {
    internal static void InsertCommand(object component) => ((System.ComponentModel.ISupportInitialize)component).EndInit();
  }

  /// <summary>
  /// Sets how the form is placed when it is first shown.
  /// </summary>
  internal sealed class ControlHelper
  {
    internal static void InsertCommand(System.Windows.Forms.Form form, System.Windows.Forms.FormStartPosition position) => form.StartPosition = position;
  }

  /// <summary>
  /// Sets the distance of the control's left edge from its parent's.
  /// </summary>
  internal sealed class CommandResolver
  {
    internal static void InsertCommand(System.Windows.Forms.Control control, int left) => control.Left = left;
  }

  /// <summary>
  /// Stores an object on the control.
  /// </summary>
  internal sealed class ComponentLoader
  {
    internal static void InsertCommand(System.Windows.Forms.Control control, object tag) => control.Tag = tag;
  }

  /// <summary>
  /// How the form is placed when it is first shown.
  /// </summary>
  internal sealed class ComponentSerializer
  {
    internal static System.Windows.Forms.FormStartPosition InsertCommand(System.Windows.Forms.Form form) => form.StartPosition;
  }

  /// <summary>
  /// Sets whether the picture box takes part in tab navigation.
  /// </summary>
  internal sealed class ConnectionInfo
  {
    internal static void InsertCommand(System.Windows.Forms.PictureBox pictureBox, bool value) => pictureBox.TabStop = value;
  }

  /// <summary>
  /// Whether the control is shown; false while any parent is hidden.
  /// </summary>
  internal sealed class ControlToken
  {
    internal static bool InsertCommand(System.Windows.Forms.Control control) => control.Visible;
  }
}
