/*
 * Gathers a long run of small sealed classes in BaseLibNet2020; most hold only a static field of
 * their own type left at default, so null, and many add one or two static methods that forward a
 * single call to a .NET, WinForms, DevExpress or TeltaZo member. The forwarders keep no state:
 * each input comes in as a parameter and each result goes straight back, so they can be called in
 * any order from within the assembly. Related forwarders meet on the same objects, such as a
 * SkinElementInfo that OptionsInfo creates and MenuItemContext gives bounds, or a bar item whose
 * caption OutlineDesigner sets and which PartitionTree reads from a link. Struct arguments such as
 * DateTime, Color, double? and a list enumerator are taken by ref, so the call acts on the
 * caller's own variable, which matters most for the enumerator that MoveNext advances. The only
 * writable shared state is a handful of non-readonly static fields, all null until other code
 * assigns them.
 */
using System;
using System.IO;
using System.Reflection.Emit;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeltaZo;

namespace BaseLibNet2020
{
    internal sealed class MemoryTable
    {
        /// <summary>
        /// Self-typed readonly static set to default, so it holds null, and no static constructor
        /// here changes it. Protected internal adds nothing over internal in a sealed class,
        /// because no type can derive from it. Most classes below repeat this one field and nothing
        /// else.
        /// </summary>
        protected internal static readonly MemoryTable categoryAvailable = default;
    }

    /// <summary>
    /// DayOfWeek is worked out from the ticks of the date alone, so its Kind (local, UTC or
    /// unspecified) does not shift the answer. The date is taken by ref, so the caller must pass a
    /// variable or field, not a property value or an expression; it is only read.
    /// </summary>
    internal sealed class MemoryTree
    {
        internal static readonly MemoryTree categoryAvailable = default;
        /// <summary>Gives the day of the week of the date.</summary>
        internal static System.DayOfWeek InsertCommand(ref System.DateTime categoryAvailable) => categoryAvailable.DayOfWeek;
    }

    internal sealed class MemoryType
    {
        internal static readonly MemoryType categoryAvailable = default;
    }

    internal sealed class Menu
    {
        protected internal static readonly Menu categoryAvailable = default;
    }

    internal sealed class MenuAttribute
    {
        internal static readonly MenuAttribute categoryAvailable = default;
    }

    /// <summary>
    /// Reads the delayInit field of AutoFieldsControl directly, so no property code runs; a null
    /// control throws NullReferenceException. The same control type supplies widthBlock and maxSize
    /// through OptionsStack.InsertCommand and PackageLoader.InsertCommand.
    /// </summary>
    internal sealed class MenuCollection
    {
        internal static readonly MenuCollection categoryAvailable = default;
        /// <summary>Tells whether the control waits to be set up until Init is called.</summary>
        internal static bool InsertCommand(TeltaZo.AutoFieldsControl categoryAvailable) => categoryAvailable.delayInit;
    }

    /// <summary>
    /// Returns the group's ItemLinks member as it is; a null group throws NullReferenceException
    /// before any link is touched.
    /// </summary>
    internal sealed class MenuContext
    {
        protected internal static readonly MenuContext categoryAvailable = default;
        /// <summary>Gives the item links of a ribbon page group.</summary>
        internal static DevExpress.XtraBars.BarItemLinkCollection InsertCommand(DevExpress.XtraBars.Ribbon.RibbonPageGroup categoryAvailable) => categoryAvailable.ItemLinks;
    }

    internal sealed class MenuConverter
    {
        protected internal static readonly MenuConverter categoryAvailable = default;
    }

    internal sealed class MenuDesigner
    {
        protected internal static readonly MenuDesigner categoryAvailable = default;
    }

    internal sealed class MenuDictionary
    {
        internal static readonly MenuDictionary categoryAvailable = default;
    }

    internal sealed class MenuEditor
    {
        protected internal static readonly MenuEditor categoryAvailable = default;
    }

    internal sealed class MenuEventArgs
    {
        protected internal static readonly MenuEventArgs categoryAvailable = default;
    }

    internal sealed class MenuFactory
    {
        protected internal static readonly MenuFactory categoryAvailable = default;
    }

    internal sealed class MenuInfo
    {
        protected internal static readonly MenuInfo categoryAvailable = default;
    }

    internal sealed class MenuItem
    {
        protected internal static readonly MenuItem categoryAvailable = default;
    }

    internal sealed class MenuItemAttribute
    {
        internal static readonly MenuItemAttribute categoryAvailable = default;
    }

    internal sealed class MenuItemCollection
    {
        protected internal static readonly MenuItemCollection categoryAvailable = default;
    }

    /// <summary>
    /// Rectangle is a struct, so the info receives its own copy and later changes to the caller's
    /// rectangle do not move it. The SkinElementInfo that OptionsInfo.InsertCommand builds takes
    /// only the element, so its bounds come from a separate set such as this one.
    /// </summary>
    internal sealed class MenuItemContext
    {
        protected internal static readonly MenuItemContext categoryAvailable = default;
        /// <summary>Sets the bounds of the paint information.</summary>
        internal static void InsertCommand(DevExpress.Skins.SkinElementInfo categoryAvailable, System.Drawing.Rectangle bounds) => categoryAvailable.Bounds = bounds;
    }

    internal sealed class MenuItemDesigner
    {
        /// <summary>
        /// Unlike most fields here this one is neither readonly nor self-typed: it is a writable
        /// static PanelControl, null until some code assigns it. One value is shared by every user
        /// in the application domain.
        /// </summary>
        internal static PanelControl categoryAvailable = default;
    }

    internal sealed class MenuItemEditor
    {
        protected internal static readonly MenuItemEditor categoryAvailable = default;
    }

    internal sealed class MenuItemHelper
    {
        protected internal static readonly MenuItemHelper categoryAvailable = default;
    }

    internal sealed class MenuItemInfo
    {
        protected internal static readonly MenuItemInfo categoryAvailable = default;
    }

    internal sealed class MenuItemInvoker
    {
        internal static readonly MenuItemInvoker categoryAvailable = default;
    }

    internal sealed class MenuItemLayout
    {
        internal static readonly MenuItemLayout categoryAvailable = default;
    }

    internal sealed class MenuItemList
    {
        protected internal static readonly MenuItemList categoryAvailable = default;
    }

    /// <summary>
    /// XmlNode.Name is the qualified name, prefix included, so an element written as x:item gives
    /// "x:item". Nodes that are not elements give fixed names such as "#text" or "#comment". A null
    /// node throws NullReferenceException.
    /// </summary>
    internal sealed class MenuItemLoader
    {
        protected internal static readonly MenuItemLoader categoryAvailable = default;
        /// <summary>Gives the name of the node.</summary>
        internal static string InsertCommand(System.Xml.XmlNode categoryAvailable) => categoryAvailable.Name;
    }

    internal sealed class MenuItemManager
    {
        internal static readonly MenuItemManager categoryAvailable = default;
    }

    internal sealed class MenuItemOptions
    {
        protected internal static readonly MenuItemOptions categoryAvailable = default;
    }

    internal sealed class MenuItemProvider
    {
        internal static readonly MenuItemProvider categoryAvailable = default;
    }

    /// <summary>
    /// string.Contains compares ordinally and is case sensitive, so "Menu" contains "enu" but not
    /// "ENU". A null value throws ArgumentNullException, and a null text throws
    /// NullReferenceException.
    /// </summary>
    internal sealed class MenuItemResolver
    {
        protected internal static readonly MenuItemResolver categoryAvailable = default;
        /// <summary>Tells whether the text contains the given string.</summary>
        internal static bool InsertCommand(string categoryAvailable, string value) => categoryAvailable.Contains(value);
    }

    internal sealed class MenuItemScope
    {
        /// <summary>
        /// Writable static MemoryStream, null at start; because it is shared, code that fills it
        /// and code that reads it see the same stream and the same position.
        /// </summary>
        internal static MemoryStream categoryAvailable = default;
    }

    internal sealed class MenuItemSerializer
    {
        protected internal static readonly MenuItemSerializer categoryAvailable = default;
    }

    internal sealed class MenuItemService
    {
        protected internal static readonly MenuItemService categoryAvailable = default;
    }

    /// <summary>
    /// The length goes straight to the repository item's MaxLength setter; no range is checked
    /// here, so whatever rules apply come from RepositoryItemTextEdit itself.
    /// </summary>
    internal sealed class MenuItemSet
    {
        protected internal static readonly MenuItemSet categoryAvailable = default;
        /// <summary>Sets the maximum text length of a text editor's settings.</summary>
        internal static void InsertCommand(DevExpress.XtraEditors.Repository.RepositoryItemTextEdit categoryAvailable, int maxLength) => categoryAvailable.MaxLength = maxLength;
    }

    internal sealed class MenuItemSettings
    {
        protected internal static readonly MenuItemSettings categoryAvailable = default;
    }

    internal sealed class MenuItemSite
    {
        protected internal static readonly MenuItemSite categoryAvailable = default;
    }

    internal sealed class MenuItemStack
    {
        internal static readonly MenuItemStack categoryAvailable = default;
    }

    /// <summary>
    /// SystemPens.ControlDark gives a pen the framework keeps for the system ControlDark color.
    /// Callers may draw with it but must not dispose or change it, since SystemPens pens refuse
    /// changes.
    /// </summary>
    internal sealed class MenuItemStream
    {
        internal static readonly MenuItemStream categoryAvailable = default;
        /// <summary>Gives the shared pen for thin dark lines.</summary>
        internal static System.Drawing.Pen InsertCommand() => System.Drawing.SystemPens.ControlDark;
    }

    /// <summary>
    /// Setting Visible to true on a control whose parent is hidden records the request, but the
    /// control stays off screen and reading Visible then gives false. Setting it to false hides the
    /// control and its children.
    /// </summary>
    internal sealed class MenuItemTable
    {
        protected internal static readonly MenuItemTable categoryAvailable = default;
        /// <summary>Shows or hides the control.</summary>
        internal static void InsertCommand(System.Windows.Forms.Control categoryAvailable, bool visible) => categoryAvailable.Visible = visible;
    }

    internal sealed class MenuItemTree
    {
        protected internal static readonly MenuItemTree categoryAvailable = default;
    }

    /// <summary>
    /// Reads the Name property as it is. WinForms does not require names to be unique, so two
    /// controls can report the same Name.
    /// </summary>
    internal sealed class MenuItemType
    {
        /// <summary>
        /// childAddress is a second self-typed readonly static set to default, so it is also null;
        /// several classes below carry the same pair of fields.
        /// </summary>
        internal static readonly MenuItemType categoryAvailable = default; protected internal static readonly MenuItemType childAddress = default;
        /// <summary>Gives the name of the control.</summary>
        internal static string InsertCommand(System.Windows.Forms.Control categoryAvailable) => categoryAvailable.Name;
    }

    internal sealed class MenuList
    {
        internal static readonly MenuList categoryAvailable = default;
    }

    internal sealed class MenuLoader
    {
        protected internal static readonly MenuLoader categoryAvailable = default;
    }

    internal sealed class MenuManager
    {
        protected internal static readonly MenuManager categoryAvailable = default;
    }

    /// <summary>
    /// The result is the single division of Angle's value field by Angle.Deg. No wrapping into a
    /// fixed range happens here, so the result is whatever that division yields.
    /// </summary>
    internal sealed class MenuOptions
    {
        protected internal static readonly MenuOptions categoryAvailable = default;
        /// <summary>Gives the angle in degrees.</summary>
        internal static double InsertCommand(DaltaraMath.Angle categoryAvailable) => categoryAvailable.value / DaltaraMath.Angle.Deg;
    }

    internal sealed class MenuProvider
    {
        internal static readonly MenuProvider categoryAvailable = default;
    }

    internal sealed class MenuQueue
    {
        internal static readonly MenuQueue categoryAvailable = default;
    }

    /// <summary>
    /// The dictionary's indexer does the lookup with the comparer the dictionary was built with; a
    /// null name throws ArgumentNullException. PageContext.InsertCommand can then read the label of
    /// the definition found.
    /// </summary>
    internal sealed class MenuResolver
    {
        protected internal static readonly MenuResolver categoryAvailable = default;
        /// <summary>Gives the field definition registered under the name; a missing name throws KeyNotFoundException.</summary>
        internal static TeltaZo.Fields.IDefinition InsertCommand(System.Collections.Generic.Dictionary<string, TeltaZo.Fields.IDefinition> categoryAvailable, string name) => categoryAvailable[name];
    }

    internal sealed class MenuScope
    {
        protected internal static readonly MenuScope categoryAvailable = default;
    }

    internal sealed class MenuSerializer
    {
        protected internal static readonly MenuSerializer categoryAvailable = default;
    }

    internal sealed class MenuService
    {
        internal static readonly MenuService categoryAvailable = default;
    }

    /// <summary>
    /// The parameter is typed as any Control, not only an editor. Each += adds one more call, so
    /// attaching the same handler twice makes it run twice per key press. The handler can set
    /// Handled on its KeyEventArgs.
    /// </summary>
    internal sealed class MenuSet
    {
        protected internal static readonly MenuSet categoryAvailable = default;
        /// <summary>Attaches a handler to the editor's KeyDown event.</summary>
        internal static void InsertCommand(System.Windows.Forms.Control categoryAvailable, System.Windows.Forms.KeyEventHandler handler) => categoryAvailable.KeyDown += handler;
    }

    internal sealed class MenuSite
    {
        internal static readonly MenuSite categoryAvailable = default;
    }

    internal sealed class MenuStack
    {
        internal static readonly MenuStack categoryAvailable = default;
    }

    /// <summary>
    /// Left is measured in pixels from the left edge of the parent's client area, or of the screen
    /// for a top-level form, and equals Location.X; a control at (12, 40) gives 12.
    /// </summary>
    internal sealed class MenuTable
    {
        protected internal static readonly MenuTable categoryAvailable = default;
        /// <summary>Gives the left edge of the control.</summary>
        internal static int InsertCommand(System.Windows.Forms.Control categoryAvailable) => categoryAvailable.Left;
    }

    /// <summary>
    /// List&lt;T&gt;.Enumerator is a struct, so it is taken by ref: MoveNext then advances the
    /// caller's own enumerator. Passed by value, only a copy would move and the caller's position
    /// would stay put. If the list is changed after enumeration starts, MoveNext throws
    /// InvalidOperationException.
    /// </summary>
    internal sealed class MenuTree
    {
        internal static readonly MenuTree categoryAvailable = default;
        /// <summary>Moves the enumerator to the next row; false at the end.</summary>
        internal static bool InsertCommand(ref System.Collections.Generic.List<TeltaZo.AutoFieldsControl.ProjectQueue>.Enumerator categoryAvailable) => categoryAvailable.MoveNext();
    }

    internal sealed class MenuType
    {
        protected internal static readonly MenuType categoryAvailable = default;
    }

    internal sealed class MethodAttribute
    {
        protected internal static readonly MethodAttribute categoryAvailable = default;
    }

    internal sealed class MethodCollection
    {
        protected internal static readonly MethodCollection categoryAvailable = default;
    }

    internal sealed class MethodContext
    {
        protected internal static readonly MethodContext categoryAvailable = default;
    }

    internal sealed class MethodConverter
    {
        protected internal static readonly MethodConverter categoryAvailable = default;
    }

    internal sealed class MethodDesigner
    {
        protected internal static readonly MethodDesigner categoryAvailable = default;
    }

    internal sealed class MethodDictionary
    {
        internal static readonly MethodDictionary categoryAvailable = default;
    }

    internal sealed class MethodEditor
    {
        internal static readonly MethodEditor categoryAvailable = default;
    }

    internal sealed class MethodEventArgs
    {
        internal static readonly MethodEventArgs categoryAvailable = default;
    }

    /// <summary>
    /// PropertyType is the declared type, so a property declared as int? gives Nullable&lt;int&gt;,
    /// not int. The PropertyInfo is only read.
    /// </summary>
    internal sealed class MethodFactory
    {
        protected internal static readonly MethodFactory categoryAvailable = default;
        /// <summary>Gives the type of the property.</summary>
        internal static System.Type InsertCommand(System.Reflection.PropertyInfo categoryAvailable) => categoryAvailable.PropertyType;
    }

    internal sealed class MethodHelper
    {
        internal static readonly MethodHelper categoryAvailable = default;
    }

    internal sealed class MethodInfo
    {
        protected internal static readonly MethodInfo categoryAvailable = default;
    }

    /// <summary>
    /// Passes graphics, painter, info and client to the static
    /// ObjectPainter.CalcBoundsByClientRectangle in the same order and returns its rectangle
    /// unchanged; nothing is kept between calls.
    /// </summary>
    internal sealed class MethodList
    {
        internal static readonly MethodList categoryAvailable = default;
        /// <summary>Calculates the bounds the painter needs around the given client rectangle.</summary>
        internal static System.Drawing.Rectangle InsertCommand(System.Drawing.Graphics graphics, DevExpress.Utils.Drawing.ObjectPainter painter, DevExpress.Utils.Drawing.ObjectInfoArgs info, System.Drawing.Rectangle client) => DevExpress.Utils.Drawing.ObjectPainter.CalcBoundsByClientRectangle(graphics, painter, info, client);
    }

    internal sealed class MethodLoader
    {
        protected internal static readonly MethodLoader categoryAvailable = default;
    }

    internal sealed class MethodManager
    {
        protected internal static readonly MethodManager categoryAvailable = default;
    }

    internal sealed class MethodOptions
    {
        protected internal static readonly MethodOptions categoryAvailable = default;
    }

    internal sealed class MethodProvider
    {
        internal static readonly MethodProvider categoryAvailable = default;
    }

    internal sealed class MethodResolver
    {
        protected internal static readonly MethodResolver categoryAvailable = default;
    }

    internal sealed class MethodScope
    {
        internal static readonly MethodScope categoryAvailable = default;
    }

    /// <summary>
    /// FirstChild is the first node of any kind. For a document that starts with an XML declaration
    /// or a comment, that node comes back rather than the root element, and an empty document gives
    /// null.
    /// </summary>
    internal sealed class MethodSerializer
    {
        protected internal static readonly MethodSerializer categoryAvailable = default;
        /// <summary>Gives the first child node of the document.</summary>
        internal static System.Xml.XmlNode InsertCommand(System.Xml.XmlDocument categoryAvailable) => categoryAvailable.FirstChild;
    }

    internal sealed class MethodService
    {
        internal static readonly MethodService categoryAvailable = default;
    }

    internal sealed class MethodSettings
    {
        protected internal static readonly MethodSettings categoryAvailable = default;
    }

    internal sealed class MethodSite
    {
        internal static readonly MethodSite categoryAvailable = default;
    }

    internal sealed class MethodStack
    {
        internal static readonly MethodStack categoryAvailable = default;
    }

    internal sealed class MethodStream
    {
        protected internal static readonly MethodStream categoryAvailable = default;
    }

    internal sealed class MethodTable
    {
        internal static readonly MethodTable categoryAvailable = default;
    }

    /// <summary>
    /// Point is a struct, so the popup gets a copy of the coordinates; a null popup throws
    /// NullReferenceException. Which coordinate space the point is read in is settled inside
    /// DynamicPopup.Show.
    /// </summary>
    internal sealed class MethodToken
    {
        internal static readonly MethodToken categoryAvailable = default;
        /// <summary>Shows the popup at the given point.</summary>
        internal static void InsertCommand(TeltaZo.DynamicPopup categoryAvailable, System.Drawing.Point point) => categoryAvailable.Show(point);
    }

    internal sealed class MethodTree
    {
        protected internal static readonly MethodTree categoryAvailable = default;
    }

    internal sealed class MethodType
    {
        protected internal static readonly MethodType categoryAvailable = default;
    }

    /// <summary>
    /// The result is the items member typed as a sequence of unnamed (string, object) tuples, read
    /// through Item1 and Item2. Nothing is buffered here, so each enumeration runs over whatever
    /// items yields at that moment.
    /// </summary>
    internal sealed class Network
    {
        protected internal static readonly Network categoryAvailable = default;
        /// <summary>Gives the text and value pairs of a select definition.</summary>
        internal static System.Collections.Generic.IEnumerable<(string, object)> InsertCommand(TeltaZo.Fields.ISelect categoryAvailable) => categoryAvailable.items;
    }

    internal sealed class NetworkAttribute
    {
        protected internal static readonly NetworkAttribute categoryAvailable = default;
    }

    /// <summary>
    /// Type.GetTypeFromHandle turns a handle, such as one from Type.TypeHandle, back into its Type.
    /// A default, empty handle gives null rather than an exception.
    /// </summary>
    internal sealed class NetworkCollection
    {
        internal static readonly NetworkCollection categoryAvailable = default;
        /// <summary>Gives the type for a runtime type handle.</summary>
        internal static System.Type InsertCommand(System.RuntimeTypeHandle categoryAvailable) => System.Type.GetTypeFromHandle(categoryAvailable);
    }

    internal sealed class NetworkContext
    {
        internal static readonly NetworkContext categoryAvailable = default;
    }

    internal sealed class NetworkConverter
    {
        internal static readonly NetworkConverter categoryAvailable = default;
    }

    /// <summary>
    /// DevExpress runs the editor's own validation in DoValidate, and its bool result is returned
    /// untouched; a null editor throws NullReferenceException.
    /// </summary>
    internal sealed class NetworkDesigner
    {
        protected internal static readonly NetworkDesigner categoryAvailable = default;
        /// <summary>Validates the editor, posting its edited text; false when the value is rejected.</summary>
        internal static bool InsertCommand(DevExpress.XtraEditors.BaseEdit categoryAvailable) => categoryAvailable.DoValidate();
    }

    internal sealed class NetworkDictionary
    {
        internal static readonly NetworkDictionary categoryAvailable = default;
    }

    internal sealed class NetworkEditor
    {
        internal static readonly NetworkEditor categoryAvailable = default;
    }

    internal sealed class NetworkEventArgs
    {
        protected internal static readonly NetworkEventArgs categoryAvailable = default;
    }

    internal sealed class NetworkFactory
    {
        protected internal static readonly NetworkFactory categoryAvailable = default;
    }

    internal sealed class NetworkHelper
    {
        protected internal static readonly NetworkHelper categoryAvailable = default;
    }

    internal sealed class NetworkInvoker
    {
        protected internal static readonly NetworkInvoker categoryAvailable = default;
    }

    /// <summary>
    /// Location is relative to the parent's client area and is a struct, so the control takes a
    /// copy. Setting it moves Left and Top together, so MenuTable.InsertCommand afterwards reports
    /// the new X.
    /// </summary>
    internal sealed class NetworkLayout
    {
        protected internal static readonly NetworkLayout categoryAvailable = default;
        /// <summary>Sets the position of the control.</summary>
        internal static void InsertCommand(System.Windows.Forms.Control categoryAvailable, System.Drawing.Point location) => categoryAvailable.Location = location;
    }

    internal sealed class NetworkList
    {
        internal static readonly NetworkList categoryAvailable = default;
    }

    internal sealed class NetworkLoader
    {
        protected internal static readonly NetworkLoader categoryAvailable = default;
    }

    /// <summary>
    /// Returns the operand's PropertyName as it is stored; a null operand throws
    /// NullReferenceException.
    /// </summary>
    internal sealed class NetworkManager
    {
        protected internal static readonly NetworkManager categoryAvailable = default;
        /// <summary>Gives the name of the property an operand refers to.</summary>
        internal static string InsertCommand(DevExpress.Data.Filtering.OperandProperty categoryAvailable) => categoryAvailable.PropertyName;
    }

    internal sealed class NetworkOptions
    {
        protected internal static readonly NetworkOptions categoryAvailable = default;
    }

    internal sealed class NetworkProvider
    {
        internal static readonly NetworkProvider categoryAvailable = default;
    }

    internal sealed class NetworkQueue
    {
        protected internal static readonly NetworkQueue categoryAvailable = default;
    }

    internal sealed class NetworkResolver
    {
        internal static readonly NetworkResolver categoryAvailable = default;
    }

    internal sealed class NetworkScope
    {
        internal static readonly NetworkScope categoryAvailable = default;
    }

    internal sealed class NetworkSerializer
    {
        internal static readonly NetworkSerializer categoryAvailable = default;
    }

    internal sealed class NetworkService
    {
        protected internal static readonly NetworkService categoryAvailable = default;
    }

    internal sealed class NetworkSet
    {
        internal static readonly NetworkSet categoryAvailable = default;
    }

    internal sealed class NetworkSettings
    {
        protected internal static readonly NetworkSettings categoryAvailable = default;
    }

    /// <summary>
    /// ToString(format) uses the current thread culture, so month names and separators follow it. A
    /// null or empty format gives the general "G" form, and an unknown single-letter format such as
    /// "q" throws FormatException. For a time of 14:05, the format "HH:mm" gives "14:05". The date
    /// is taken by ref and only read.
    /// </summary>
    internal sealed class NetworkSite
    {
        internal static readonly NetworkSite categoryAvailable = default;
        /// <summary>Formats the date with the given format string.</summary>
        internal static string InsertCommand(ref System.DateTime categoryAvailable, string format) => categoryAvailable.ToString(format);
    }

    internal sealed class NetworkStream
    {
        internal static readonly NetworkStream categoryAvailable = default;
    }

    internal sealed class NetworkToken
    {
        protected internal static readonly NetworkToken categoryAvailable = default;
    }

    internal sealed class NetworkTree
    {
        internal static readonly NetworkTree categoryAvailable = default;
    }

    internal sealed class Node
    {
        protected internal static readonly Node categoryAvailable = default;
    }

    internal sealed class NodeCollection
    {
        protected internal static readonly NodeCollection categoryAvailable = default;
    }

    internal sealed class NodeConverter
    {
        /// <summary>
        /// Writable static DynamicMethod, null until assigned. A DynamicMethod needs its IL written
        /// and must be completed through CreateDelegate or Invoke before it can run.
        /// </summary>
        internal static DynamicMethod categoryAvailable = default;
    }

    internal sealed class NodeDesigner
    {
        internal static readonly NodeDesigner categoryAvailable = default;
    }

    /// <summary>
    /// A null SkinImage throws NullReferenceException. The image returned can go to
    /// NodeProvider.InsertCommand to be drawn into a rectangle.
    /// </summary>
    internal sealed class NodeEditor
    {
        internal static readonly NodeEditor categoryAvailable = default;
        /// <summary>Gives the image of a skin image, loading it on first use.</summary>
        internal static System.Drawing.Image InsertCommand(DevExpress.Skins.SkinImage categoryAvailable) => categoryAvailable.Image;
    }

    internal sealed class NodeEventArgs
    {
        protected internal static readonly NodeEventArgs categoryAvailable = default;
    }

    internal sealed class NodeInvoker
    {
        internal static readonly NodeInvoker categoryAvailable = default;
    }

    internal sealed class NodeLayout
    {
        /// <summary>
        /// Writable static ApplicationWaitCursor, null at start and shared across the application
        /// domain.
        /// </summary>
        internal static ApplicationWaitCursor categoryAvailable = default;
    }

    internal sealed class NodeList
    {
        internal static readonly NodeList categoryAvailable = default;
    }

    /// <summary>
    /// Each call runs the parameterless LanguageClass constructor; nothing is cached here, so two
    /// calls give two separate instances.
    /// </summary>
    internal sealed class NodeManager
    {
        internal static readonly NodeManager categoryAvailable = default;
        /// <summary>Creates the string tables.</summary>
        internal static TeltaZo.Resources.LanguageClass InsertCommand() => new TeltaZo.Resources.LanguageClass();
    }

    internal sealed class NodeOptions
    {
        protected internal static readonly NodeOptions categoryAvailable = default;
    }

    /// <summary>
    /// DrawImage with a Rectangle stretches the whole image to fill bounds, so a 16 by 16 image
    /// drawn into a 32 by 16 rectangle comes out twice as wide; aspect ratio is not kept. A null
    /// image throws ArgumentNullException.
    /// </summary>
    internal sealed class NodeProvider
    {
        protected internal static readonly NodeProvider categoryAvailable = default;
        /// <summary>Draws the image scaled into the rectangle.</summary>
        internal static void InsertCommand(System.Drawing.Graphics categoryAvailable, System.Drawing.Image image, System.Drawing.Rectangle bounds) => categoryAvailable.DrawImage(image, bounds);
    }

    /// <summary>
    /// Math.Round accepts 0 to 15 decimals and throws ArgumentOutOfRangeException otherwise. With 0
    /// decimals, 2.5 gives 3 when awayFromZero is true and 2 when false, and -2.5 gives -3 or -2.
    /// With 1 decimal, 1.25 gives 1.3 or 1.2. The double result is boxed into object, so callers
    /// must unbox it as double.
    /// </summary>
    internal sealed class NodeQueue
    {
        internal static readonly NodeQueue categoryAvailable = default;
        /// <summary>Rounds the value to the number of decimals, halves away from zero when the flag is set and to even otherwise.</summary>
        internal static object InsertCommand(double categoryAvailable, int decimals, bool awayFromZero) => System.Math.Round(categoryAvailable, decimals, awayFromZero ? System.MidpointRounding.AwayFromZero : System.MidpointRounding.ToEven);
    }

    internal sealed class NodeResolver
    {
        protected internal static readonly NodeResolver categoryAvailable = default;
    }

    /// <summary>
    /// PropertyInfo's != is the negation of its ==, which is true for the same reference or when
    /// Equals agrees. Two nulls count as equal, so the result is false; a null against a non-null
    /// gives true.
    /// </summary>
    internal sealed class NodeScope
    {
        internal static readonly NodeScope categoryAvailable = default;
        /// <summary>Tells whether two property infos differ.</summary>
        internal static bool InsertCommand(System.Reflection.PropertyInfo categoryAvailable, System.Reflection.PropertyInfo other) => categoryAvailable != other;
    }

    internal sealed class NodeSerializer
    {
        internal static readonly NodeSerializer categoryAvailable = default;
    }

    internal sealed class NodeSet
    {
        protected internal static readonly NodeSet categoryAvailable = default;
    }

    internal sealed class NodeSettings
    {
        protected internal static readonly NodeSettings categoryAvailable = default;
    }

    /// <summary>
    /// Each call runs the parameterless BarCaption constructor and hands back the new object;
    /// nothing is stored here.
    /// </summary>
    internal sealed class NodeSite
    {
        internal static readonly NodeSite categoryAvailable = default;
        /// <summary>Creates a caption bar.</summary>
        internal static TeltaZo.BarCaption InsertCommand() => new TeltaZo.BarCaption();
    }

    internal sealed class NodeStack
    {
        protected internal static readonly NodeStack categoryAvailable = default;
    }

    internal sealed class NodeStream
    {
        protected internal static readonly NodeStream categoryAvailable = default;
    }

    internal sealed class NodeTable
    {
        protected internal static readonly NodeTable categoryAvailable = default;
    }

    internal sealed class NodeToken
    {
        protected internal static readonly NodeToken categoryAvailable = default;
    }

    /// <summary>
    /// IsEmpty is true only for Color.Empty, the default value of the struct. Black, and
    /// Color.Transparent from PackageFactory.InsertCommand, are not empty even though Transparent
    /// has alpha 0. The color is taken by ref and only read.
    /// </summary>
    internal sealed class NodeTree
    {
        internal static readonly NodeTree categoryAvailable = default;
        /// <summary>Tells whether the color is empty.</summary>
        internal static bool InsertCommand(ref System.Drawing.Color categoryAvailable) => categoryAvailable.IsEmpty;
    }

    internal sealed class NodeType
    {
        protected internal static readonly NodeType categoryAvailable = default;
    }

    internal sealed class OptionsAttribute
    {
        protected internal static readonly OptionsAttribute categoryAvailable = default;
    }

    internal sealed class OptionsCollection
    {
        internal static readonly OptionsCollection categoryAvailable = default;
    }

    internal sealed class OptionsContext
    {
        protected internal static readonly OptionsContext categoryAvailable = default;
    }

    internal sealed class OptionsConverter
    {
        protected internal static readonly OptionsConverter categoryAvailable = default;
    }

    internal sealed class OptionsDesigner
    {
        protected internal static readonly OptionsDesigner categoryAvailable = default;
    }

    internal sealed class OptionsDictionary
    {
        protected internal static readonly OptionsDictionary categoryAvailable = default;
    }

    internal sealed class OptionsEditor
    {
        internal static readonly OptionsEditor categoryAvailable = default;
    }

    internal sealed class OptionsEventArgs
    {
        protected internal static readonly OptionsEventArgs categoryAvailable = default;
    }

    internal sealed class OptionsFactory
    {
        protected internal static readonly OptionsFactory categoryAvailable = default;
    }

    internal sealed class OptionsHelper
    {
        protected internal static readonly OptionsHelper categoryAvailable = default;
    }

    /// <summary>
    /// Each call wraps the element in a fresh SkinElementInfo. The constructor takes only the
    /// element, so bounds are supplied afterwards, for example through
    /// MenuItemContext.InsertCommand.
    /// </summary>
    internal sealed class OptionsInfo
    {
        internal static readonly OptionsInfo categoryAvailable = default;
        /// <summary>Creates the paint information for a skin element.</summary>
        internal static DevExpress.Skins.SkinElementInfo InsertCommand(DevExpress.Skins.SkinElement categoryAvailable) => new DevExpress.Skins.SkinElementInfo(categoryAvailable);
    }

    internal sealed class OptionsInvoker
    {
        internal static readonly OptionsInvoker categoryAvailable = default;
    }

    internal sealed class OptionsLayout
    {
        protected internal static readonly OptionsLayout categoryAvailable = default;
    }

    internal sealed class OptionsList
    {
        protected internal static readonly OptionsList categoryAvailable = default;
    }

    internal sealed class OptionsLoader
    {
        internal static readonly OptionsLoader categoryAvailable = default;
    }

    internal sealed class OptionsManager
    {
        internal static readonly OptionsManager categoryAvailable = default;
    }

    internal sealed class OptionsOptions
    {
        /// <summary>
        /// Both self-typed fields are readonly and set to default, so both stay null.
        /// </summary>
        protected internal static readonly OptionsOptions categoryAvailable = default; internal static readonly OptionsOptions childAddress = default;
    }

    /// <summary>
    /// Properties is the repository item holding the combo's settings, such as its Items list; a
    /// null editor throws NullReferenceException.
    /// </summary>
    internal sealed class OptionsProvider
    {
        protected internal static readonly OptionsProvider categoryAvailable = default;
        /// <summary>Gives the settings of a combo box editor.</summary>
        internal static DevExpress.XtraEditors.Repository.RepositoryItemComboBox InsertCommand(DevExpress.XtraEditors.ComboBoxEdit categoryAvailable) => categoryAvailable.Properties;
    }

    internal sealed class OptionsQueue
    {
        protected internal static readonly OptionsQueue categoryAvailable = default;
    }

    internal sealed class OptionsResolver
    {
        protected internal static readonly OptionsResolver categoryAvailable = default;
    }

    internal sealed class OptionsScope
    {
        internal static readonly OptionsScope categoryAvailable = default;
    }

    internal sealed class OptionsSerializer
    {
        protected internal static readonly OptionsSerializer categoryAvailable = default;
    }

    internal sealed class OptionsService
    {
        internal static readonly OptionsService categoryAvailable = default;
    }

    internal sealed class OptionsSet
    {
        internal static readonly OptionsSet categoryAvailable = default;
    }

    /// <summary>
    /// Each += adds one more call, so attaching the same handler twice makes it run twice for each
    /// change of Text.
    /// </summary>
    internal sealed class OptionsSettings
    {
        protected internal static readonly OptionsSettings categoryAvailable = default;
        /// <summary>Attaches a handler to the control's TextChanged event.</summary>
        internal static void InsertCommand(System.Windows.Forms.Control categoryAvailable, System.EventHandler handler) => categoryAvailable.TextChanged += handler;
    }

    internal sealed class OptionsSite
    {
        protected internal static readonly OptionsSite categoryAvailable = default;
    }

    /// <summary>
    /// Reads the widthBlock field directly, with no property code in between; a null control throws
    /// NullReferenceException.
    /// </summary>
    internal sealed class OptionsStack
    {
        internal static readonly OptionsStack categoryAvailable = default;
        /// <summary>Gives the width of one column block.</summary>
        internal static int InsertCommand(TeltaZo.AutoFieldsControl categoryAvailable) => categoryAvailable.widthBlock;
    }

    internal sealed class OptionsTable
    {
        internal static readonly OptionsTable categoryAvailable = default;
    }

    internal sealed class OptionsToken
    {
        protected internal static readonly OptionsToken categoryAvailable = default;
    }

    internal sealed class OptionsTree
    {
        protected internal static readonly OptionsTree categoryAvailable = default;
    }

    internal sealed class OptionsType
    {
        protected internal static readonly OptionsType categoryAvailable = default;
    }

    internal sealed class Outline
    {
        protected internal static readonly Outline categoryAvailable = default;
    }

    /// <summary>
    /// Returns the lookup's Columns collection; PartitionConverter.InsertCommand sets DisplayMember
    /// on the same kind of repository item.
    /// </summary>
    internal sealed class OutlineAttribute
    {
        protected internal static readonly OutlineAttribute categoryAvailable = default;
        /// <summary>Gives the columns of a lookup editor's settings.</summary>
        internal static DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection InsertCommand(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit categoryAvailable) => categoryAvailable.Columns;
    }

    internal sealed class OutlineCollection
    {
        internal static readonly OutlineCollection categoryAvailable = default;
    }

    internal sealed class OutlineContext
    {
        internal static readonly OutlineContext categoryAvailable = default;
    }

    /// <summary>
    /// IsSystemColor is true for colors that come from a system KnownColor, such as
    /// SystemColors.Control, and false for Color.Red or any FromArgb color, even one with the same
    /// ARGB value as a system color.
    /// </summary>
    internal sealed class OutlineConverter
    {
        internal static readonly OutlineConverter categoryAvailable = default;
        /// <summary>Tells whether the color is a system color.</summary>
        internal static bool InsertCommand(ref System.Drawing.Color categoryAvailable) => categoryAvailable.IsSystemColor;
    }

    /// <summary>
    /// Sets Caption on the item itself. PaneStream.InsertCommand sets a caption on one link
    /// instead, so the two work at different levels.
    /// </summary>
    internal sealed class OutlineDesigner
    {
        protected internal static readonly OutlineDesigner categoryAvailable = default;
        /// <summary>Sets the caption of a bar item.</summary>
        internal static void InsertCommand(DevExpress.XtraBars.BarItem categoryAvailable, string caption) => categoryAvailable.Caption = caption;
    }

    /// <summary>
    /// Only forwards the number to Defs.IsNull and returns its answer; what counts as the null
    /// marker is decided there.
    /// </summary>
    internal sealed class OutlineDictionary
    {
        internal static readonly OutlineDictionary categoryAvailable = default;
        /// <summary>Tells whether the number is the Defs.Null marker, through Defs.IsNull.</summary>
        internal static bool InsertCommand(int categoryAvailable) => TeltaZo.Defs.IsNull(categoryAvailable);
    }

    /// <summary>
    /// Returns the check editor's Properties object; OutlineSite.InsertCommand and
    /// PageSettings.InsertCommand work on the editor itself instead.
    /// </summary>
    internal sealed class OutlineEditor
    {
        protected internal static readonly OutlineEditor categoryAvailable = default; internal static readonly OutlineEditor childAddress = default;
        /// <summary>Gives the settings of a check editor.</summary>
        internal static DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit InsertCommand(DevExpress.XtraEditors.CheckEdit categoryAvailable) => categoryAvailable.Properties;
    }

    internal sealed class OutlineEventArgs
    {
        protected internal static readonly OutlineEventArgs categoryAvailable = default;
    }

    internal sealed class OutlineFactory
    {
        internal static readonly OutlineFactory categoryAvailable = default;
    }

    internal sealed class OutlineHelper
    {
        protected internal static readonly OutlineHelper categoryAvailable = default;
    }

    internal sealed class OutlineInfo
    {
        protected internal static readonly OutlineInfo categoryAvailable = default;
    }

    /// <summary>
    /// Convert.ToDecimal(object) gives 0 for null, parses a string with the current culture, and
    /// throws InvalidCastException for an object that is not IConvertible. A boxed 3 gives 3m; a
    /// boxed double NaN throws OverflowException. PageLayout.InsertCommand does the same from a
    /// plain double.
    /// </summary>
    internal sealed class OutlineLayout
    {
        internal static readonly OutlineLayout categoryAvailable = default;
        /// <summary>Converts the value to a decimal.</summary>
        internal static decimal InsertCommand(object categoryAvailable) => System.Convert.ToDecimal(categoryAvailable);
    }

    internal sealed class OutlineLoader
    {
        protected internal static readonly OutlineLoader categoryAvailable = default;
    }

    internal sealed class OutlineManager
    {
        protected internal static readonly OutlineManager categoryAvailable = default;
    }

    internal sealed class OutlineOptions
    {
        protected internal static readonly OutlineOptions categoryAvailable = default;
    }

    internal sealed class OutlineQueue
    {
        protected internal static readonly OutlineQueue categoryAvailable = default;
    }

    internal sealed class OutlineResolver
    {
        internal static readonly OutlineResolver categoryAvailable = default;
    }

    /// <summary>
    /// Length counts UTF-16 code units, so a character outside the basic plane counts as 2; a null
    /// string throws NullReferenceException.
    /// </summary>
    internal sealed class OutlineScope
    {
        protected internal static readonly OutlineScope categoryAvailable = default; internal static readonly OutlineScope childAddress = default;
        /// <summary>Gives the length of the text.</summary>
        internal static int InsertCommand(string categoryAvailable) => categoryAvailable.Length;
    }

    /// <summary>
    /// MaximizeBox shows only while ControlBox is true and the border style has such buttons. It is
    /// set apart from MinimizeBox, which OutlineStream.InsertCommand sets.
    /// </summary>
    internal sealed class OutlineSerializer
    {
        internal static readonly OutlineSerializer categoryAvailable = default; protected internal static readonly OutlineSerializer childAddress = default;
        /// <summary>Shows or hides the form's maximize box.</summary>
        internal static void InsertCommand(System.Windows.Forms.Form categoryAvailable, bool value) => categoryAvailable.MaximizeBox = value;
    }

    internal sealed class OutlineSet
    {
        internal static readonly OutlineSet categoryAvailable = default;
    }

    /// <summary>
    /// The id is assigned as given; no range or uniqueness check is made here.
    /// </summary>
    internal sealed class OutlineSettings
    {
        protected internal static readonly OutlineSettings categoryAvailable = default;
        /// <summary>Sets the id of the menu item.</summary>
        internal static void InsertCommand(TeltaZo.ContextMenu.ContextMenuItem categoryAvailable, int id) => categoryAvailable.ItemId = id;
    }

    /// <summary>
    /// Each += adds one more call, so attaching the same handler twice makes it run twice for each
    /// change. PageSettings.InsertCommand reads the state the handler reacts to.
    /// </summary>
    internal sealed class OutlineSite
    {
        protected internal static readonly OutlineSite categoryAvailable = default;
        /// <summary>Attaches a handler to the check editor's CheckedChanged event.</summary>
        internal static void InsertCommand(DevExpress.XtraEditors.CheckEdit categoryAvailable, System.EventHandler handler) => categoryAvailable.CheckedChanged += handler;
    }

    internal sealed class OutlineStack
    {
        internal static readonly OutlineStack categoryAvailable = default;
    }

    /// <summary>
    /// MinimizeBox follows the same ControlBox and border style rules as MaximizeBox, which
    /// OutlineSerializer.InsertCommand sets.
    /// </summary>
    internal sealed class OutlineStream
    {
        internal static readonly OutlineStream categoryAvailable = default; protected internal static readonly OutlineStream childAddress = default;
        /// <summary>Shows or hides the form's minimize box.</summary>
        internal static void InsertCommand(System.Windows.Forms.Form categoryAvailable, bool value) => categoryAvailable.MinimizeBox = value;
    }

    internal sealed class OutlineTable
    {
        internal static readonly OutlineTable categoryAvailable = default;
    }

    internal sealed class OutlineToken
    {
        internal static readonly OutlineToken categoryAvailable = default;
    }

    internal sealed class OutlineTree
    {
        protected internal static readonly OutlineTree categoryAvailable = default;
    }

    /// <summary>
    /// Invokes the delegate directly. A null delegate throws NullReferenceException; a multicast
    /// delegate runs each target in the order added, and an exception in one stops the rest.
    /// </summary>
    internal sealed class OutlineType
    {
        protected internal static readonly OutlineType categoryAvailable = default;
        /// <summary>Raises a button-pressed event through its handler.</summary>
        internal static void InsertCommand(DevExpress.Forms.Message.ButtonPressedEventHandler categoryAvailable, object sender, int button) => categoryAvailable(sender, button);
    }

    internal sealed class Package
    {
        protected internal static readonly Package categoryAvailable = default;
    }

    internal sealed class PackageAttribute
    {
        protected internal static readonly PackageAttribute categoryAvailable = default;
    }

    internal sealed class PackageCollection
    {
        internal static readonly PackageCollection categoryAvailable = default;
    }

    /// <summary>
    /// Both methods read Control.Parent, which is null for a top-level form or a control not yet
    /// added to a container. FreeProject differs only in taking AutoFieldsControl as its static
    /// type.
    /// </summary>
    internal sealed class PackageContext
    {
        protected internal static readonly PackageContext categoryAvailable = default; internal static readonly PackageContext childAddress = default;
        /// <summary>Gives the parent of the control.</summary>
        internal static System.Windows.Forms.Control InsertCommand(System.Windows.Forms.Control categoryAvailable) => categoryAvailable.Parent;
        /// <summary>Gives the parent of the fields control.</summary>
        internal static System.Windows.Forms.Control FreeProject(TeltaZo.AutoFieldsControl categoryAvailable) => categoryAvailable.Parent;
    }

    internal sealed class PackageConverter
    {
        protected internal static readonly PackageConverter categoryAvailable = default;
    }

    internal sealed class PackageDesigner
    {
        internal static readonly PackageDesigner categoryAvailable = default;
    }

    internal sealed class PackageDictionary
    {
        internal static readonly PackageDictionary categoryAvailable = default;
    }

    /// <summary>
    /// Monitor.Enter with a ref flag needs lockTaken to be false on entry and throws
    /// ArgumentException otherwise; a null object throws ArgumentNullException. The lock must be
    /// released with Monitor.Exit on the same thread, normally in a finally that checks lockTaken.
    /// A value-type argument is boxed afresh on each call, so two calls would lock different
    /// objects.
    /// </summary>
    internal sealed class PackageEditor
    {
        internal static readonly PackageEditor categoryAvailable = default;
        /// <summary>Takes the monitor lock on the object, setting the flag once it is held.</summary>
        internal static void InsertCommand(object categoryAvailable, ref bool lockTaken) => System.Threading.Monitor.Enter(categoryAvailable, ref lockTaken);
    }

    internal sealed class PackageEventArgs
    {
        internal static readonly PackageEventArgs categoryAvailable = default;
    }

    /// <summary>
    /// Color.Transparent is a named known color with alpha 0. It is neither IsEmpty nor
    /// IsSystemColor, so NodeTree.InsertCommand and OutlineConverter.InsertCommand both return
    /// false for it.
    /// </summary>
    internal sealed class PackageFactory
    {
        internal static readonly PackageFactory categoryAvailable = default;
        /// <summary>Gives the transparent color.</summary>
        internal static System.Drawing.Color InsertCommand() => System.Drawing.Color.Transparent;
    }

    internal sealed class PackageHelper
    {
        internal static readonly PackageHelper categoryAvailable = default;
    }

    internal sealed class PackageInvoker
    {
        internal static readonly PackageInvoker categoryAvailable = default;
    }

    internal sealed class PackageLayout
    {
        internal static readonly PackageLayout categoryAvailable = default;
    }

    /// <summary>
    /// A HashSet keeps each string once, so adding "a", "b", "a" leaves a Count of 2; equality
    /// follows the comparer the set was built with.
    /// </summary>
    internal sealed class PackageList
    {
        protected internal static readonly PackageList categoryAvailable = default;
        /// <summary>Gives the number of names in the set.</summary>
        internal static int InsertCommand(System.Collections.Generic.HashSet<string> categoryAvailable) => categoryAvailable.Count;
    }

    /// <summary>
    /// Reads the maxSize field directly; nothing here enforces the limit.
    /// </summary>
    internal sealed class PackageLoader
    {
        internal static readonly PackageLoader categoryAvailable = default;
        /// <summary>Gives the largest number of columns allowed; 0 means no limit.</summary>
        internal static int InsertCommand(TeltaZo.AutoFieldsControl categoryAvailable) => categoryAvailable.maxSize;
    }

    /// <summary>
    /// PerformLayout raises the Layout event and arranges docked and anchored children. If
    /// SuspendLayout is active on the form, the pass waits until ResumeLayout.
    /// </summary>
    internal sealed class PackageManager
    {
        internal static readonly PackageManager categoryAvailable = default;
        /// <summary>Lays the form out again at its final size.</summary>
        internal static void InsertCommand(System.Windows.Forms.Form categoryAvailable) => categoryAvailable.PerformLayout();
    }

    internal sealed class PackageOptions
    {
        internal static readonly PackageOptions categoryAvailable = default;
    }

    internal sealed class PackageProvider
    {
        internal static readonly PackageProvider categoryAvailable = default;
    }

    internal sealed class PackageResolver
    {
        internal static readonly PackageResolver categoryAvailable = default;
    }

    internal sealed class PackageScope
    {
        protected internal static readonly PackageScope categoryAvailable = default;
    }

    /// <summary>
    /// Both methods run the same Name assignment; WinForms does not check names for uniqueness.
    /// </summary>
    internal sealed class PackageSerializer
    {
        internal static readonly PackageSerializer categoryAvailable = default; protected internal static readonly PackageSerializer childAddress = default;
        /// <summary>Sets the name of the customization control.</summary>
        internal static void InsertCommand(System.Windows.Forms.Control categoryAvailable, string name) => categoryAvailable.Name = name;
        /// <summary>Sets the name of a control on the customization control.</summary>
        internal static void FreeProject(System.Windows.Forms.Control categoryAvailable, string name) => categoryAvailable.Name = name;
    }

    internal sealed class PackageService
    {
        internal static readonly PackageService categoryAvailable = default;
    }

    /// <summary>
    /// Form.Size is held within MinimumSize and MaximumSize when those are set, so asking for 200
    /// by 100 on a form whose MinimumSize is 300 by 200 leaves it at 300 by 200.
    /// PackageManager.InsertCommand can then lay it out at that size.
    /// </summary>
    internal sealed class PackageSettings
    {
        protected internal static readonly PackageSettings categoryAvailable = default;
        /// <summary>Sets the size of the form.</summary>
        internal static void InsertCommand(System.Windows.Forms.Form categoryAvailable, System.Drawing.Size size) => categoryAvailable.Size = size;
    }

    internal sealed class PackageSite
    {
        internal static readonly PackageSite categoryAvailable = default;
    }

    /// <summary>
    /// Calls Dispose through the interface; a null argument throws NullReferenceException, and the
    /// object should not be used once disposed.
    /// </summary>
    internal sealed class PackageStack
    {
        protected internal static readonly PackageStack categoryAvailable = default;
        /// <summary>Disposes the object.</summary>
        internal static void InsertCommand(System.IDisposable categoryAvailable) => categoryAvailable.Dispose();
    }

    internal sealed class PackageTable
    {
        internal static readonly PackageTable categoryAvailable = default;
    }

    /// <summary>
    /// FreeProject takes TeltaZo.LabelControl rather than the DevExpress LabelControl of
    /// InsertCommand; both return the label's Appearance, where font and colors live.
    /// </summary>
    internal sealed class PackageToken
    {
        protected internal static readonly PackageToken categoryAvailable = default; internal static readonly PackageToken childAddress = default;
        /// <summary>Gives the appearance of a label.</summary>
        internal static DevExpress.Utils.AppearanceObject InsertCommand(DevExpress.XtraEditors.LabelControl categoryAvailable) => categoryAvailable.Appearance;
        /// <summary>Gives the appearance of a data-bound label.</summary>
        internal static DevExpress.Utils.AppearanceObject FreeProject(TeltaZo.LabelControl categoryAvailable) => categoryAvailable.Appearance;
    }

    internal sealed class PackageTree
    {
        internal static readonly PackageTree categoryAvailable = default;
    }

    /// <summary>
    /// Only forwards to IFormBase.OnIdle; a null form throws NullReferenceException.
    /// </summary>
    internal sealed class PackageType
    {
        protected internal static readonly PackageType categoryAvailable = default;
        /// <summary>Runs the form's idle processing.</summary>
        internal static void InsertCommand(TeltaZo.Forms.IFormBase categoryAvailable) => categoryAvailable.OnIdle();
    }

    internal sealed class Page
    {
        protected internal static readonly Page categoryAvailable = default;
    }

    internal sealed class PageAttribute
    {
        protected internal static readonly PageAttribute categoryAvailable = default;
    }

    internal sealed class PageCollection
    {
        protected internal static readonly PageCollection categoryAvailable = default;
    }

    /// <summary>
    /// Reads the label member of the definition; MenuResolver.InsertCommand gives such a definition
    /// from its name.
    /// </summary>
    internal sealed class PageContext
    {
        protected internal static readonly PageContext categoryAvailable = default;
        /// <summary>Gives the label of a field definition.</summary>
        internal static string InsertCommand(TeltaZo.Fields.IDefinition categoryAvailable) => categoryAvailable.label;
    }

    internal sealed class PageConverter
    {
        /// <summary>
        /// Writable static Attribute array, null until assigned; its elements can be replaced
        /// through any reference to the same array.
        /// </summary>
        internal static Attribute[] categoryAvailable = default;
    }

    internal sealed class PageDesigner
    {
        /// <summary>
        /// Writable static Control, null until assigned; a control should only be used from the
        /// thread that created its handle.
        /// </summary>
        internal static Control categoryAvailable = default;
    }

    internal sealed class PageDictionary
    {
        internal static readonly PageDictionary categoryAvailable = default;
    }

    internal sealed class PageEditor
    {
        internal static readonly PageEditor categoryAvailable = default;
    }

    /// <summary>
    /// The nullable is taken by ref and only read, so the caller's variable is left as it was.
    /// </summary>
    internal sealed class PageFactory
    {
        internal static readonly PageFactory categoryAvailable = default;
        /// <summary>Gives the scale; an absent scale throws InvalidOperationException.</summary>
        internal static double InsertCommand(ref double? categoryAvailable) => categoryAvailable.Value;
    }

    internal sealed class PageHelper
    {
        internal static readonly PageHelper categoryAvailable = default;
    }

    internal sealed class PageInfo
    {
        internal static readonly PageInfo categoryAvailable = default;
    }

    internal sealed class PageInvoker
    {
        protected internal static readonly PageInvoker categoryAvailable = default;
    }

    /// <summary>
    /// Convert.ToDecimal(double) rounds to at most 15 significant digits, so 0.1 becomes exactly
    /// 0.1m and 1.0/3 becomes 0.333333333333333m. NaN, infinity or a magnitude above about 7.9e28
    /// throws OverflowException.
    /// </summary>
    internal sealed class PageLayout
    {
        internal static readonly PageLayout categoryAvailable = default;
        /// <summary>Converts the number to a decimal.</summary>
        internal static decimal InsertCommand(double categoryAvailable) => System.Convert.ToDecimal(categoryAvailable);
    }

    internal sealed class PageList
    {
        protected internal static readonly PageList categoryAvailable = default;
    }

    internal sealed class PageLoader
    {
        protected internal static readonly PageLoader categoryAvailable = default;
    }

    /// <summary>
    /// Sets only the item's Value; PaneScope.InsertCommand is what places such an item in an image
    /// combo's items.
    /// </summary>
    internal sealed class PageManager
    {
        protected internal static readonly PageManager categoryAvailable = default;
        /// <summary>Sets the value of an image combo item.</summary>
        internal static void InsertCommand(DevExpress.XtraEditors.Controls.ImageComboBoxItem categoryAvailable, object value) => categoryAvailable.Value = value;
    }

    internal sealed class PageOptions
    {
        protected internal static readonly PageOptions categoryAvailable = default;
    }

    internal sealed class PageProvider
    {
        internal static readonly PageProvider categoryAvailable = default;
    }

    internal sealed class PageResolver
    {
        internal static readonly PageResolver categoryAvailable = default;
    }

    internal sealed class PageScope
    {
        protected internal static readonly PageScope categoryAvailable = default;
    }

    internal sealed class PageService
    {
        protected internal static readonly PageService categoryAvailable = default;
    }

    /// <summary>
    /// Reads Checked on the editor; OutlineSite.InsertCommand attaches the handler that hears when
    /// it changes.
    /// </summary>
    internal sealed class PageSettings
    {
        protected internal static readonly PageSettings categoryAvailable = default;
        /// <summary>Tells whether the check editor is checked.</summary>
        internal static bool InsertCommand(DevExpress.XtraEditors.CheckEdit categoryAvailable) => categoryAvailable.Checked;
    }

    internal sealed class PageSite
    {
        protected internal static readonly PageSite categoryAvailable = default;
    }

    internal sealed class PageStack
    {
        protected internal static readonly PageStack categoryAvailable = default;
    }

    internal sealed class PageStream
    {
        internal static readonly PageStream categoryAvailable = default;
    }

    internal sealed class PageTable
    {
        protected internal static readonly PageTable categoryAvailable = default;
    }

    internal sealed class PageToken
    {
        internal static readonly PageToken categoryAvailable = default;
    }

    internal sealed class PageTree
    {
        internal static readonly PageTree categoryAvailable = default;
    }

    /// <summary>
    /// Passes member, instance and value to Extensions.Value in that order; whether the member is a
    /// field or a property is handled there.
    /// </summary>
    internal sealed class PageType
    {
        internal static readonly PageType categoryAvailable = default;
        /// <summary>Writes a value into a field or property of an object, through Extensions.Value.</summary>
        internal static void InsertCommand(System.Reflection.MemberInfo categoryAvailable, object instance, object value) => TeltaZo.Extensions.Value(categoryAvailable, instance, value);
    }

    /// <summary>
    /// DateTime subtraction works on ticks and ignores Kind, so a UTC time minus a local time gives
    /// a raw difference with no zone shift. The result is negative when earlier is in fact later:
    /// 10:00 minus 10:30 gives minus 30 minutes.
    /// </summary>
    internal sealed class Pane
    {
        internal static readonly Pane categoryAvailable = default;
        /// <summary>Gives the time between two moments.</summary>
        internal static System.TimeSpan InsertCommand(System.DateTime categoryAvailable, System.DateTime earlier) => categoryAvailable - earlier;
    }

    internal sealed class PaneAttribute
    {
        internal static readonly PaneAttribute categoryAvailable = default;
    }

    internal sealed class PaneCollection
    {
        protected internal static readonly PaneCollection categoryAvailable = default;
    }

    internal sealed class PaneConverter
    {
        internal static readonly PaneConverter categoryAvailable = default;
    }

    internal sealed class PaneDesigner
    {
        protected internal static readonly PaneDesigner categoryAvailable = default;
    }

    internal sealed class PaneDictionary
    {
        protected internal static readonly PaneDictionary categoryAvailable = default;
    }

    internal sealed class PaneEditor
    {
        internal static readonly PaneEditor categoryAvailable = default; protected internal static readonly PaneEditor childAddress = default;
    }

    /// <summary>
    /// Reads Version through the IFormBase interface; a null form throws NullReferenceException.
    /// </summary>
    internal sealed class PaneEventArgs
    {
        protected internal static readonly PaneEventArgs categoryAvailable = default;
        /// <summary>Gives the saved-layout version of the form.</summary>
        internal static int InsertCommand(TeltaZo.Forms.IFormBase categoryAvailable) => categoryAvailable.Version;
    }

    internal sealed class PaneHelper
    {
        protected internal static readonly PaneHelper categoryAvailable = default;
    }

    internal sealed class PaneInfo
    {
        protected internal static readonly PaneInfo categoryAvailable = default;
    }

    internal sealed class PaneInvoker
    {
        internal static readonly PaneInvoker categoryAvailable = default;
    }

    internal sealed class PaneLayout
    {
        protected internal static readonly PaneLayout categoryAvailable = default;
    }

    internal sealed class PaneLoader
    {
        internal static readonly PaneLoader categoryAvailable = default;
    }

    /// <summary>
    /// InsertCommand and FreeProject have the same body and both return Properties of an
    /// ImageComboBoxEdit; PaneScope.InsertCommand adds items to the item collection of such
    /// settings.
    /// </summary>
    internal sealed class PaneManager
    {
        internal static readonly PaneManager categoryAvailable = default; protected internal static readonly PaneManager childAddress = default;
        /// <summary>Gives the settings of an image combo.</summary>
        internal static DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox InsertCommand(DevExpress.XtraEditors.ImageComboBoxEdit categoryAvailable) => categoryAvailable.Properties;
        /// <summary>Gives the settings of an image combo built for a field.</summary>
        internal static DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox FreeProject(DevExpress.XtraEditors.ImageComboBoxEdit categoryAvailable) => categoryAvailable.Properties;
    }

    internal sealed class PaneOptions
    {
        internal static readonly PaneOptions categoryAvailable = default;
    }

    internal sealed class PaneProvider
    {
        protected internal static readonly PaneProvider categoryAvailable = default;
    }

    /// <summary>
    /// Trace.WriteLine(object) writes the object's ToString, which for an exception holds its type,
    /// message and stack trace. Trace methods are Conditional on TRACE, so the call is kept only
    /// when this assembly is built with TRACE defined.
    /// </summary>
    internal sealed class PaneQueue
    {
        internal static readonly PaneQueue categoryAvailable = default;
        /// <summary>Writes the exception to the trace listeners.</summary>
        internal static void InsertCommand(System.Exception categoryAvailable) => System.Diagnostics.Trace.WriteLine(categoryAvailable);
    }

    internal sealed class PaneResolver
    {
        protected internal static readonly PaneResolver categoryAvailable = default;
    }

    /// <summary>
    /// Only places the item in the collection and passes back Add's result; the item's value is set
    /// through PageManager.InsertCommand.
    /// </summary>
    internal sealed class PaneScope
    {
        protected internal static readonly PaneScope categoryAvailable = default;
        /// <summary>Adds an item to an image combo's items and gives its index.</summary>
        internal static int InsertCommand(DevExpress.XtraEditors.Controls.ImageComboBoxItemCollection categoryAvailable, DevExpress.XtraEditors.Controls.ImageComboBoxItem item) => categoryAvailable.Add(item);
    }

    internal sealed class PaneService
    {
        protected internal static readonly PaneService categoryAvailable = default;
    }

    internal sealed class PaneSet
    {
        protected internal static readonly PaneSet categoryAvailable = default; internal static readonly PaneSet childAddress = default;
    }

    internal sealed class PaneSettings
    {
        protected internal static readonly PaneSettings categoryAvailable = default;
    }

    internal sealed class PaneSite
    {
        internal static readonly PaneSite categoryAvailable = default;
    }

    internal sealed class PaneStack
    {
        internal static readonly PaneStack categoryAvailable = default;
    }

    /// <summary>
    /// Sets Caption on one link only; OutlineDesigner.InsertCommand sets the caption of the item
    /// behind it, which PartitionTree.InsertCommand reads from a link.
    /// </summary>
    internal sealed class PaneStream
    {
        protected internal static readonly PaneStream categoryAvailable = default;
        /// <summary>Sets the caption of a bar item link.</summary>
        internal static void InsertCommand(DevExpress.XtraBars.BarItemLink categoryAvailable, string caption) => categoryAvailable.Caption = caption;
    }

    internal sealed class PaneTable
    {
        internal static readonly PaneTable categoryAvailable = default;
    }

    internal sealed class PaneToken
    {
        internal static readonly PaneToken categoryAvailable = default;
    }

    /// <summary>
    /// A WinForms Timer raises Tick on the UI thread and only while Enabled is true; adding the
    /// same handler twice makes each tick call it twice.
    /// </summary>
    internal sealed class PaneTree
    {
        protected internal static readonly PaneTree categoryAvailable = default;
        /// <summary>Attaches a handler to the timer's Tick event.</summary>
        internal static void InsertCommand(System.Windows.Forms.Timer categoryAvailable, System.EventHandler handler) => categoryAvailable.Tick += handler;
    }

    /// <summary>
    /// RemoveAt shifts later items down by one: removing index 1 from [a, b, c] gives [a, c], with
    /// c now at index 1. An index below 0 or not below Count throws ArgumentOutOfRangeException.
    /// </summary>
    internal sealed class PaneType
    {
        protected internal static readonly PaneType categoryAvailable = default;
        /// <summary>Removes the string at the index from the list.</summary>
        internal static void InsertCommand(System.Collections.Generic.List<string> categoryAvailable, int index) => categoryAvailable.RemoveAt(index);
    }

    internal sealed class Partition
    {
        protected internal static readonly Partition categoryAvailable = default;
    }

    internal sealed class PartitionCollection
    {
        protected internal static readonly PartitionCollection categoryAvailable = default;
    }

    internal sealed class PartitionContext
    {
        protected internal static readonly PartitionContext categoryAvailable = default;
    }

    /// <summary>
    /// The member name is assigned as given, with no check here that the data source has such a
    /// field; OutlineAttribute.InsertCommand gives the columns of the same kind of lookup settings.
    /// </summary>
    internal sealed class PartitionConverter
    {
        protected internal static readonly PartitionConverter categoryAvailable = default;
        /// <summary>Sets the member a lookup editor shows.</summary>
        internal static void InsertCommand(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit categoryAvailable, string member) => categoryAvailable.DisplayMember = member;
    }

    /// <summary>
    /// Current is only meaningful after MoveNext has returned true; before the first MoveNext or
    /// after it returns false, what comes back depends on the enumerator.
    /// </summary>
    internal sealed class PartitionDesigner
    {
        protected internal static readonly PartitionDesigner categoryAvailable = default;
        /// <summary>Gives the editor the enumerator is on.</summary>
        internal static DevExpress.XtraEditors.BaseEdit InsertCommand(System.Collections.Generic.IEnumerator<DevExpress.XtraEditors.BaseEdit> categoryAvailable) => categoryAvailable.Current;
    }

    internal sealed class PartitionDictionary
    {
        internal static readonly PartitionDictionary categoryAvailable = default;
    }

    internal sealed class PartitionEditor
    {
        protected internal static readonly PartitionEditor categoryAvailable = default;
    }

    /// <summary>
    /// Uses the built-in implicit conversion from Rectangle to RectangleF, so (1, 2, 30, 40)
    /// becomes (1f, 2f, 30f, 40f); values beyond 16,777,216 can lose precision as float.
    /// </summary>
    internal sealed class PartitionEventArgs
    {
        internal static readonly PartitionEventArgs categoryAvailable = default;
        /// <summary>Converts the rectangle to floating point.</summary>
        internal static System.Drawing.RectangleF InsertCommand(System.Drawing.Rectangle categoryAvailable) => categoryAvailable;
    }

    internal sealed class PartitionFactory
    {
        internal static readonly PartitionFactory categoryAvailable = default;
    }

    internal sealed class PartitionHelper
    {
        protected internal static readonly PartitionHelper categoryAvailable = default;
    }

    internal sealed class PartitionInfo
    {
        protected internal static readonly PartitionInfo categoryAvailable = default;
    }

    internal sealed class PartitionInvoker
    {
        protected internal static readonly PartitionInvoker categoryAvailable = default;
    }

    internal sealed class PartitionList
    {
        internal static readonly PartitionList categoryAvailable = default;
    }

    internal sealed class PartitionLoader
    {
        internal static readonly PartitionLoader categoryAvailable = default;
    }

    internal sealed class PartitionOptions
    {
        protected internal static readonly PartitionOptions categoryAvailable = default;
    }

    internal sealed class PartitionQueue
    {
        protected internal static readonly PartitionQueue categoryAvailable = default;
    }

    internal sealed class PartitionResolver
    {
        internal static readonly PartitionResolver categoryAvailable = default;
    }

    internal sealed class PartitionScope
    {
        internal static readonly PartitionScope categoryAvailable = default;
    }

    internal sealed class PartitionSerializer
    {
        protected internal static readonly PartitionSerializer categoryAvailable = default;
    }

    internal sealed class PartitionService
    {
        internal static readonly PartitionService categoryAvailable = default;
    }

    /// <summary>
    /// Each call returns a new, empty List&lt;CustomControlDefinition&gt;, so callers get separate
    /// lists that share no items.
    /// </summary>
    internal sealed class PartitionSet
    {
        internal static readonly PartitionSet categoryAvailable = default;
        /// <summary>Creates an empty list of custom control definitions.</summary>
        internal static System.Collections.Generic.List<TeltaZo.AutoFieldsControl.CustomControlDefinition> InsertCommand() => new System.Collections.Generic.List<TeltaZo.AutoFieldsControl.CustomControlDefinition>();
    }

    internal sealed class PartitionSite
    {
        internal static readonly PartitionSite categoryAvailable = default;
    }

    /// <summary>
    /// File.Delete raises no error when the file does not exist, but throws
    /// DirectoryNotFoundException when its folder is missing, UnauthorizedAccessException for a
    /// read-only file or a directory path, IOException when the file is in use, and
    /// ArgumentNullException for null.
    /// </summary>
    internal sealed class PartitionStream
    {
        internal static readonly PartitionStream categoryAvailable = default;
        /// <summary>Deletes the file.</summary>
        internal static void InsertCommand(string categoryAvailable) => System.IO.File.Delete(categoryAvailable);
    }

    internal sealed class PartitionTable
    {
        protected internal static readonly PartitionTable categoryAvailable = default;
    }

    internal sealed class PartitionToken
    {
        protected internal static readonly PartitionToken categoryAvailable = default;
    }

    /// <summary>
    /// Item is the BarItem behind the link; a null link throws NullReferenceException.
    /// </summary>
    internal sealed class PartitionTree
    {
        protected internal static readonly PartitionTree categoryAvailable = default;
        /// <summary>Gives the item a bar item link shows.</summary>
        internal static DevExpress.XtraBars.BarItem InsertCommand(DevExpress.XtraBars.BarItemLink categoryAvailable) => categoryAvailable.Item;
    }

    internal sealed class PartitionType
    {
        protected internal static readonly PartitionType categoryAvailable = default;
    }

    /// <summary>
    /// Takes no input and keeps no state; String.Empty is a single shared instance, so each call
    /// returns the same reference.
    /// </summary>
    internal sealed class PathCollection
    {
        internal static readonly PathCollection categoryAvailable = default;
        /// <summary>Gives the empty string.</summary>
        internal static string InsertCommand() => string.Empty;
    }

    internal sealed class PathContext
    {
        internal static readonly PathContext categoryAvailable = default;
    }

    internal sealed class PathConverter
    {
        internal static readonly PathConverter categoryAvailable = default;
    }
}
