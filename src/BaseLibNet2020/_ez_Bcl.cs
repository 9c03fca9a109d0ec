namespace BaseLibNet2020
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Reflection;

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
