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

  /// <summary>
  /// Appends a row top to the list of row positions.
  /// </summary>
  internal sealed class EditorList
  {
    internal static void InsertCommand(List<int> rowTops, int top) => rowTops.Add(top);
  }

  /// <summary>
  /// Sets the indentation text of the XML writer settings.
  /// </summary>
  internal sealed class EditorSerializer
  {
    internal static void InsertCommand(System.Xml.XmlWriterSettings settings, string indentChars) => settings.IndentChars = indentChars;
  }

  /// <summary>
  /// Reads the height of a size.
  /// </summary>
  internal sealed class EditorTree
  {
    internal static int InsertCommand(ref System.Drawing.Size size) => size.Height;
  }

  /// <summary>
  /// Reads the value of an XML node (the text of an attribute).
  /// </summary>
  internal sealed class Emulator
  {
    internal static string InsertCommand(System.Xml.XmlNode node) => node.Value;
  }

  /// <summary>
  /// Finds the field, or else the property, of that name under the binding flags; null when neither exists.
  /// </summary>
  internal sealed class EmulatorContext
  {
    internal static MemberInfo InsertCommand(Type type, string name, BindingFlags flags) => (MemberInfo)type.GetField(name, flags) ?? type.GetProperty(name, flags);
  }

  /// <summary>
  /// Reads the bottom edge of a padding.
  /// </summary>
  internal sealed class EmulatorHelper
  {
    internal static int InsertCommand(ref System.Windows.Forms.Padding padding) => padding.Bottom;
  }

  /// <summary>
  /// Tells whether the name is in the set.
  /// </summary>
  internal sealed class EmulatorSettings
  {
    internal static bool InsertCommand(HashSet<string> names, string name) => names.Contains(name);
  }

  /// <summary>
  /// Sets whether the form shows in the taskbar.
  /// </summary>
  internal sealed class EmulatorTree
  {
    internal static void InsertCommand(System.Windows.Forms.Form form, bool value) => form.ShowInTaskbar = value;

    internal static void FreeProject(System.Windows.Forms.Form form, bool value) => form.ShowInTaskbar = value;
  }

  /// <summary>
  /// Reads the height of a rectangle.
  /// </summary>
  internal sealed class FileContext
  {
    internal static int InsertCommand(ref System.Drawing.Rectangle rectangle) => rectangle.Height;
  }

  /// <summary>
  /// Sets the line break text of the XML writer settings.
  /// </summary>
  internal sealed class FileDesigner
  {
    internal static void InsertCommand(System.Xml.XmlWriterSettings settings, string newLineChars) => settings.NewLineChars = newLineChars;
  }

  /// <summary>
  /// The smaller of two numbers.
  /// </summary>
  internal sealed class FileSettings
  {
    internal static int InsertCommand(int first, int second) => Math.Min(first, second);
  }

  /// <summary>
  /// Tells whether a component is being edited in a designer (what Component.DesignMode reads).
  /// </summary>
  internal sealed class FormManager
  {
    internal static bool InsertCommand(System.ComponentModel.Component component) => component.Site != null && component.Site.DesignMode;
  }

  /// <summary>
  /// The runtime type of a value; a null value throws NullReferenceException.
  /// </summary>
  internal sealed class FormInvoker
  {
    internal static Type FreeProject(object value) => value.GetType();
  }

  /// <summary>
  /// Decodes the HTML character references in a translated text.
  /// </summary>
  internal sealed class FormType
  {
    internal static string InsertCommand(string text) => System.Net.WebUtility.HtmlDecode(text);
  }

  /// <summary>
  /// The fill colour given to a field label's appearance: transparent.
  /// </summary>
  internal sealed class FunctionAttribute
  {
    internal static System.Drawing.Color InsertCommand() => System.Drawing.Color.Transparent;
  }

  /// <summary>
  /// Tells whether the type is an enumeration.
  /// </summary>
  internal sealed class FunctionHelper
  {
    internal static bool InsertCommand(Type type) => type.IsEnum;
  }

  /// <summary>
  /// Combines two delegates into one invocation list.
  /// </summary>
  internal sealed class GroupDesigner
  {
    internal static Delegate InsertCommand(Delegate first, Delegate second) => Delegate.Combine(first, second);
  }

  /// <summary>
  /// The current string of a string enumerator.
  /// </summary>
  internal sealed class IconAttribute
  {
    internal static string InsertCommand(IEnumerator<string> enumerator) => enumerator.Current;
  }

  /// <summary>
  /// The name of an enumeration value.
  /// </summary>
  internal sealed class IconConverter
  {
    internal static string InsertCommand(Enum value) => value.ToString();
  }

  /// <summary>
  /// The simple name of a type.
  /// </summary>
  internal sealed class IconInfo
  {
    internal static string InsertCommand(Type type) => type.Name;
  }

  /// <summary>
  /// Sets the size of a control.
  /// </summary>
  internal sealed class ImageHelper
  {
    internal static void FreeProject(System.Windows.Forms.Control control, System.Drawing.Size size) => control.Size = size;
  }

  /// <summary>
  /// Tells whether two strings differ (ordinal comparison).
  /// </summary>
  internal sealed class ImageTable
  {
    internal static bool InsertCommand(string left, string right) => left != right;
  }

  /// <summary>
  /// Sets whether the XML writer leaves out the XML declaration.
  /// </summary>
  internal sealed class LineDesigner
  {
    internal static void InsertCommand(System.Xml.XmlWriterSettings settings, bool value) => settings.OmitXmlDeclaration = value;
  }

  /// <summary>
  /// Sets whether the XML writer indents its elements.
  /// </summary>
  internal sealed class LineHelper
  {
    internal static void InsertCommand(System.Xml.XmlWriterSettings settings, bool value) => settings.Indent = value;
  }

  /// <summary>
  /// Converts an icon to a bitmap; a null icon throws NullReferenceException.
  /// </summary>
  internal sealed class LineService
  {
    internal static System.Drawing.Bitmap InsertCommand(System.Drawing.Icon icon) => icon.ToBitmap();
  }

  /// <summary>
  /// The item collection of a desktop context menu.
  /// </summary>
  internal sealed class LineSet
  {
    internal static System.Windows.Forms.Menu.MenuItemCollection InsertCommand(System.Windows.Forms.ContextMenu menu) => menu.MenuItems;
  }

  /// <summary>
  /// Reads the total horizontal padding (left plus right).
  /// </summary>
  internal sealed class LineTree
  {
    internal static int InsertCommand(ref System.Windows.Forms.Padding padding) => padding.Horizontal;
  }

  /// <summary>
  /// Advances an enumerator; false once it has passed the last item.
  /// </summary>
  internal sealed class MemoryCollection
  {
    internal static bool InsertCommand(IEnumerator enumerator) => enumerator.MoveNext();
  }

  /// <summary>
  /// Reads a property of an object, with index values for an indexed property.
  /// </summary>
  internal sealed class MemoryManager
  {
    internal static object InsertCommand(PropertyInfo property, object target, object[] index) => property.GetValue(target, index);
  }

  /// <summary>
  /// Flushes a text writer into its stream.
  /// </summary>
  internal sealed class MemoryOptions
  {
    internal static void InsertCommand(System.IO.TextWriter writer) => writer.Flush();
  }

  /// <summary>
  /// The fill colour of a window background.
  /// </summary>
  internal sealed class MemoryStack
  {
    internal static System.Drawing.Color InsertCommand() => System.Drawing.SystemColors.Window;
  }

  /// <summary>
  /// Sets the edges a control is anchored to.
  /// </summary>
  internal sealed class SolutionManager
  {
    internal static void InsertCommand(System.Windows.Forms.Control control, System.Windows.Forms.AnchorStyles anchor) => control.Anchor = anchor;
  }

  /// <summary>
  /// Gives the input focus to a control.
  /// </summary>
  internal sealed class SolutionService
  {
    internal static void InsertCommand(System.Windows.Forms.Control control) => control.Focus();
  }

  /// <summary>
  /// Sets the dialog result a button returns to its modal form.
  /// </summary>
  internal sealed class SymbolScope
  {
    internal static void InsertCommand(System.Windows.Forms.IButtonControl button, System.Windows.Forms.DialogResult result) => button.DialogResult = result;
  }

  /// <summary>
  /// Resumes layout of a control, performing pending layout when asked.
  /// </summary>
  internal sealed class StoreAttribute
  {
    internal static void InsertCommand(System.Windows.Forms.Control control, bool performLayout) => control.ResumeLayout(performLayout);
  }

  /// <summary>
  /// Attaches a handler to the control's Leave event.
  /// </summary>
  internal sealed class StoreResolver
  {
    internal static void InsertCommand(System.Windows.Forms.Control control, EventHandler handler) => control.Leave += handler;
  }

  /// <summary>
  /// Tells whether a timer is running.
  /// </summary>
  internal sealed class Stream
  {
    internal static bool InsertCommand(System.Windows.Forms.Timer timer) => timer.Enabled;
  }

  /// <summary>
  /// Reads the width of a size.
  /// </summary>
  internal sealed class StreamFactory
  {
    internal static int InsertCommand(ref System.Drawing.Size size) => size.Width;
  }

  /// <summary>
  /// Appends a field entry to the list of all entries.
  /// </summary>
  internal sealed class StreamInvoker
  {
    internal static void InsertCommand(List<TeltaZo.AutoFieldsControl.ProjectQueue> entries, TeltaZo.AutoFieldsControl.ProjectQueue entry) => entries.Add(entry);
  }

  /// <summary>
  /// Sets the interval of a timer, in milliseconds.
  /// </summary>
  internal sealed class StreamManager
  {
    internal static void InsertCommand(System.Windows.Forms.Timer timer, int interval) => timer.Interval = interval;
  }

  /// <summary>
  /// Adds a binding of a control property to a member path of a data source.
  /// </summary>
  internal sealed class StreamResolver
  {
    internal static System.Windows.Forms.Binding InsertCommand(System.Windows.Forms.ControlBindingsCollection bindings, string propertyName, object dataSource, string dataMember) => bindings.Add(propertyName, dataSource, dataMember);
  }

  /// <summary>
  /// Removes every control from a control collection.
  /// </summary>
  internal sealed class Stub
  {
    internal static void InsertCommand(System.Windows.Forms.Control.ControlCollection controls) => controls.Clear();
  }

  /// <summary>
  /// Repaints a control.
  /// </summary>
  internal sealed class StubQueue
  {
    internal static void InsertCommand(System.Windows.Forms.Control control) => control.Invalidate();
  }

  /// <summary>
  /// An enumerator over a sequence.
  /// </summary>
  internal sealed class StubInvoker
  {
    internal static IEnumerator InsertCommand(IEnumerable items) => items.GetEnumerator();
  }

  /// <summary>
  /// The current operand of a criteria list enumerator.
  /// </summary>
  internal sealed class StubProvider
  {
    internal static DevExpress.Data.Filtering.CriteriaOperator InsertCommand(ref List<DevExpress.Data.Filtering.CriteriaOperator>.Enumerator enumerator) => enumerator.Current;
  }

  /// <summary>
  /// Divides one decimal by another.
  /// </summary>
  internal sealed class SymbolResolver
  {
    internal static decimal InsertCommand(decimal value, decimal divisor) => decimal.Divide(value, divisor);
  }

  /// <summary>
  /// The value of a nullable count; throws InvalidOperationException when it has none.
  /// </summary>
  internal sealed class SymbolService
  {
    internal static int InsertCommand(ref int? value) => value.Value;
  }

  /// <summary>
  /// The text of a value; a null value throws NullReferenceException.
  /// </summary>
  internal sealed class SymbolStream
  {
    internal static string InsertCommand(object value) => value.ToString();
  }

  /// <summary>
  /// Reads the object stored in a control's Tag.
  /// </summary>
  internal sealed class Template
  {
    internal static object InsertCommand(System.Windows.Forms.Control control) => control.Tag;
  }

  /// <summary>
  /// Removes every data binding of a control.
  /// </summary>
  internal sealed class TemplateEditor
  {
    internal static void InsertCommand(System.Windows.Forms.ControlBindingsCollection bindings) => bindings.Clear();
  }

  /// <summary>
  /// Sets the vertical alignment of a string format.
  /// </summary>
  internal sealed class TemplateEventArgs
  {
    internal static void InsertCommand(System.Drawing.StringFormat format, System.Drawing.StringAlignment alignment) => format.LineAlignment = alignment;
  }

  /// <summary>
  /// The font of a control.
  /// </summary>
  internal sealed class TemplateFactory
  {
    internal static System.Drawing.Font InsertCommand(System.Windows.Forms.Control control) => control.Font;
  }

  /// <summary>
  /// The data bindings of a control.
  /// </summary>
  internal sealed class TemplateScope
  {
    internal static System.Windows.Forms.ControlBindingsCollection InsertCommand(System.Windows.Forms.Control control) => control.DataBindings;
  }

  /// <summary>
  /// The edges a control is anchored to.
  /// </summary>
  internal sealed class TemplateService
  {
    internal static System.Windows.Forms.AnchorStyles InsertCommand(System.Windows.Forms.Control control) => control.Anchor;
  }

  /// <summary>
  /// Sets the tab order position of a control.
  /// </summary>
  internal sealed class TemplateSettings
  {
    internal static void InsertCommand(System.Windows.Forms.Control control, int tabIndex) => control.TabIndex = tabIndex;
  }

  /// <summary>
  /// The next sibling of an XML node; null after the last one.
  /// </summary>
  internal sealed class TextFileDesigner
  {
    internal static System.Xml.XmlNode InsertCommand(System.Xml.XmlNode node) => node.NextSibling;
  }

  /// <summary>
  /// Tells whether a nullable count has a value.
  /// </summary>
  internal sealed class TextFileLoader
  {
    internal static bool InsertCommand(ref int? value) => value.HasValue;
  }

  /// <summary>
  /// Loads an XML document from a string; malformed XML throws XmlException.
  /// </summary>
  internal sealed class TextFileResolver
  {
    internal static void InsertCommand(System.Xml.XmlDocument document, string xml) => document.LoadXml(xml);
  }

  /// <summary>
  /// Adds a number of months to a date.
  /// </summary>
  internal sealed class ToolbarDictionary
  {
    internal static DateTime InsertCommand(ref DateTime date, int months) => date.AddMonths(months);
  }

  /// <summary>
  /// The current pair of a text and value enumerator.
  /// </summary>
  internal sealed class ToolbarList
  {
    internal static ValueTuple<string, object> InsertCommand(IEnumerator<ValueTuple<string, object>> enumerator) => enumerator.Current;
  }

  /// <summary>
  /// An enumerator over a list of criteria operands.
  /// </summary>
  internal sealed class ToolbarSettings
  {
    internal static List<DevExpress.Data.Filtering.CriteriaOperator>.Enumerator InsertCommand(List<DevExpress.Data.Filtering.CriteriaOperator> operands) => operands.GetEnumerator();
  }

  /// <summary>
  /// Removes a delegate from an invocation list.
  /// </summary>
  internal sealed class ToolbarSerializer
  {
    internal static Delegate InsertCommand(Delegate source, Delegate value) => Delegate.Remove(source, value);
  }

  /// <summary>
  /// Attaches a handler to the control's Click event.
  /// </summary>
  internal sealed class Toolbox
  {
    internal static void InsertCommand(System.Windows.Forms.Control control, EventHandler handler) => control.Click += handler;
  }

  /// <summary>
  /// Attaches a handler to the form's Shown event.
  /// </summary>
  internal sealed class ToolboxLayout
  {
    internal static void InsertCommand(System.Windows.Forms.Form form, EventHandler handler) => form.Shown += handler;
  }

  /// <summary>
  /// The child controls of a control.
  /// </summary>
  internal sealed class ToolboxList
  {
    internal static System.Windows.Forms.Control.ControlCollection InsertCommand(System.Windows.Forms.Control control) => control.Controls;

    internal static System.Windows.Forms.Control.ControlCollection FreeProject(System.Windows.Forms.Control control) => control.Controls;
  }

  /// <summary>
  /// Sets the image shown by a picture box.
  /// </summary>
  internal sealed class TreeNodeCollection
  {
    internal static void InsertCommand(System.Windows.Forms.PictureBox pictureBox, System.Drawing.Image image) => pictureBox.Image = image;
  }

  /// <summary>
  /// Moves the position of a stream.
  /// </summary>
  internal sealed class TreeNodeProvider
  {
    internal static void InsertCommand(System.IO.Stream stream, int position) => stream.Position = position;
  }

  /// <summary>
  /// Empties the set of patterns.
  /// </summary>
  internal sealed class VectorEventArgs
  {
    internal static void InsertCommand(HashSet<System.Text.RegularExpressions.Regex> patterns) => patterns.Clear();
  }

  /// <summary>
  /// Inserts a field entry into a group's list at the given position.
  /// </summary>
  internal sealed class VectorHelper
  {
    internal static void InsertCommand(List<TeltaZo.AutoFieldsControl.ProjectQueue> entries, int index, TeltaZo.AutoFieldsControl.ProjectQueue entry) => entries.Insert(index, entry);
  }

  /// <summary>
  /// Appends custom control definitions to the shared list.
  /// </summary>
  internal sealed class VectorLayout
  {
    internal static void InsertCommand(List<TeltaZo.AutoFieldsControl.CustomControlDefinition> list, IEnumerable<TeltaZo.AutoFieldsControl.CustomControlDefinition> items) => list.AddRange(items);
  }

  /// <summary>
  /// Disposes an object.
  /// </summary>
  internal sealed class VectorScope
  {
    internal static void InsertCommand(IDisposable disposable) => disposable.Dispose();
  }

  /// <summary>
  /// Reads the left edge of a rectangle.
  /// </summary>
  internal sealed class View
  {
    internal static int InsertCommand(ref System.Drawing.Rectangle rectangle) => rectangle.X;
  }

  /// <summary>
  /// Joins three strings; a null part counts as empty.
  /// </summary>
  internal sealed class ViewConverter
  {
    internal static string InsertCommand(string first, string second, string third) => string.Concat(first, second, third);
  }

  /// <summary>
  /// Reads the width of a control.
  /// </summary>
  internal sealed class ViewDictionary
  {
    internal static int InsertCommand(System.Windows.Forms.Control control) => control.Width;

    internal static int FreeProject(System.Windows.Forms.Control control) => control.Width;
  }

  /// <summary>
  /// Parses a colour from its HTML form (a name or #RRGGBB).
  /// </summary>
  internal sealed class ViewSerializer
  {
    internal static System.Drawing.Color InsertCommand(string text) => System.Drawing.ColorTranslator.FromHtml(text);
  }

  /// <summary>
  /// Closes the element open in the XML writer.
  /// </summary>
  internal sealed class ViewStream
  {
    internal static void InsertCommand(System.Xml.XmlWriter writer) => writer.WriteEndElement();
  }

  /// <summary>
  /// Reads the rest of a text reader.
  /// </summary>
  internal sealed class WindowFactory
  {
    internal static string InsertCommand(System.IO.TextReader reader) => reader.ReadToEnd();
  }

  /// <summary>
  /// Adds a part to a text in place, with the separator between them; an empty part leaves the text as it is.
  /// </summary>
  internal sealed class WindowLayout
  {
    internal static void InsertCommand(ref string text, string separator, string part)
    {
      if (!string.IsNullOrEmpty(part)) text = string.IsNullOrEmpty(text) ? part : string.Concat(text, separator, part);
    }
  }

  /// <summary>
  /// Reads the list item at an index.
  /// </summary>
  internal sealed class WindowSet
  {
    internal static int InsertCommand(List<int> sizes, int index) => sizes[index];
  }

  /// <summary>
  /// Draws a line between two points.
  /// </summary>
  internal sealed class WindowTable
  {
    internal static void InsertCommand(System.Drawing.Graphics graphics, System.Drawing.Pen pen, int x1, int y1, int x2, int y2) => graphics.DrawLine(pen, x1, y1, x2, y2);
  }

  /// <summary>
  /// Enables or disables a control.
  /// </summary>
  internal sealed class XmlFileResolver
  {
    internal static void InsertCommand(System.Windows.Forms.Control control, bool enabled) => control.Enabled = enabled;

    internal static void FreeProject(System.Windows.Forms.Control control, bool enabled) => control.Enabled = enabled;
  }

  /// <summary>
  /// An enumerator over a sequence of strings.
  /// </summary>
  internal sealed class XmlFileSettings
  {
    internal static IEnumerator<string> InsertCommand(IEnumerable<string> items) => items.GetEnumerator();
  }

  /// <summary>
  /// An enumerator over a collection.
  /// </summary>
  internal sealed class XmlFileStack
  {
    internal static IEnumerator InsertCommand(IEnumerable items) => items.GetEnumerator();
  }

  /// <summary>
  /// Appends a string to a string builder.
  /// </summary>
  internal sealed class XmlFileStream
  {
    internal static System.Text.StringBuilder InsertCommand(System.Text.StringBuilder builder, string value) => builder.Append(value);
  }

  /// <summary>
  /// The value of an edit as a double; a null or DBNull value gives the fallback.
  /// </summary>
  internal sealed class EditorToken
  {
    internal static double InsertCommand(object value, double fallback) => value == null || value is DBNull ? fallback : Convert.ToDouble(value);
  }
}
