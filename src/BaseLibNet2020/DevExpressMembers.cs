namespace BaseLibNet2020
{
  using System;
  using System.Drawing;

  /// <summary>
  /// The repository item of a text editor, which holds its settings.
  /// </summary>
  internal sealed class AddinTree
  {
    internal static DevExpress.XtraEditors.Repository.RepositoryItemTextEdit InsertCommand(DevExpress.XtraEditors.TextEdit edit) => edit.Properties;

    internal static DevExpress.XtraEditors.Repository.RepositoryItemTextEdit FreeProject(DevExpress.XtraEditors.TextEdit edit) => edit.Properties;
  }

  /// <summary>
  /// The value held by the editor.
  /// </summary>
  internal sealed class AspectConverter
  {
    internal static object InsertCommand(DevExpress.XtraEditors.BaseEdit edit) => edit.EditValue;
  }

  /// <summary>
  /// Whether the editor settings forbid changing the value.
  /// </summary>
  internal sealed class AssemblyQueue
  {
    internal static bool InsertCommand(DevExpress.XtraEditors.Repository.RepositoryItem properties) => properties.ReadOnly;
  }

  /// <summary>
  /// The colours of the skin element.
  /// </summary>
  internal sealed class AssistantResolver
  {
    internal static DevExpress.Skins.SkinColor InsertCommand(DevExpress.Skins.SkinElement element) => element.Color;
  }

  /// <summary>
  /// Adds a handler that may refuse a layout before the dock manager loads it.
  /// </summary>
  internal sealed class BitmapEditor
  {
    internal static void InsertCommand(DevExpress.XtraBars.Docking.DockManager manager, DevExpress.Utils.LayoutAllowEventHandler handler) => manager.BeforeLoadLayout += handler;
  }

  /// <summary>
  /// Attaches the popup menu to the bar manager that shows it.
  /// </summary>
  internal sealed class BitmapLoader
  {
    internal static void InsertCommand(DevExpress.XtraBars.PopupMenu menu, DevExpress.XtraBars.BarManager manager) => menu.Manager = manager;
  }

  /// <summary>
  /// Loads a property grid layout from the stream, from its current position.
  /// </summary>
  internal sealed class BitmapStack
  {
    internal static void InsertCommand(DevExpress.XtraVerticalGrid.PropertyGridControl grid, System.IO.Stream stream) => grid.RestoreLayoutFromStream(stream);
  }

  /// <summary>
  /// The repository item of a lookup editor, which holds its data source and columns.
  /// </summary>
  internal sealed class BuilderAttribute
  {
    internal static DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit InsertCommand(DevExpress.XtraEditors.LookUpEdit edit) => edit.Properties;
  }

  /// <summary>
  /// Loads a dock layout from the stream, from its current position.
  /// </summary>
  internal sealed class BuilderQueue
  {
    internal static void InsertCommand(DevExpress.XtraBars.Docking.DockManager manager, System.IO.Stream stream) => manager.RestoreLayoutFromStream(stream);
  }

  /// <summary>
  /// Selects the tab page at the index.
  /// </summary>
  internal sealed class BuilderStream
  {
    internal static void InsertCommand(DevExpress.XtraTab.XtraTabControl tabControl, int index) => tabControl.SelectedTabPageIndex = index;
  }

  /// <summary>
  /// The skin's shade of a system colour.
  /// </summary>
  internal sealed class ClientQueue
  {
    internal static Color InsertCommand(DevExpress.Skins.Skin skin, Color color) => skin.GetSystemColor(color);
  }

  /// <summary>
  /// The skin colour of the given name.
  /// </summary>
  internal sealed class ComponentConverter
  {
    internal static Color InsertCommand(DevExpress.Skins.SkinColors colors, string name) => colors.GetColor(name);
  }

  /// <summary>
  /// The operands of the function.
  /// </summary>
  internal sealed class ComponentQueue
  {
    internal static DevExpress.Data.Filtering.CriteriaOperatorCollection InsertCommand(DevExpress.Data.Filtering.FunctionOperator op) => op.Operands;
  }

  /// <summary>
  /// The text colour of a skin colour set.
  /// </summary>
  internal sealed class ComponentSite
  {
    internal static Color InsertCommand(DevExpress.Skins.SkinColor color) => color.ForeColor;
  }

  /// <summary>
  /// Saves the dock layout to the stream.
  /// </summary>
  internal sealed class Condition
  {
    internal static void InsertCommand(DevExpress.XtraBars.Docking.DockManager manager, System.IO.Stream stream) => manager.SaveLayoutToStream(stream);
  }

  /// <summary>
  /// The image of the skin element; null when it has none.
  /// </summary>
  internal sealed class ConditionDictionary
  {
    internal static DevExpress.Skins.SkinImage InsertCommand(DevExpress.Skins.SkinElement element) => element.Image;
  }

  /// <summary>
  /// Saves the property grid layout to the stream.
  /// </summary>
  internal sealed class ConfigLoader
  {
    internal static void InsertCommand(DevExpress.XtraVerticalGrid.PropertyGridControl grid, System.IO.Stream stream) => grid.SaveLayoutToStream(stream);
  }

  /// <summary>
  /// Sets how the label sizes itself to its text.
  /// </summary>
  internal sealed class ConnectionResolver
  {
    internal static void InsertCommand(DevExpress.XtraEditors.LabelControl label, DevExpress.XtraEditors.LabelAutoSizeMode mode) => label.AutoSizeMode = mode;

    internal static void FreeProject(DevExpress.XtraEditors.LabelControl label, DevExpress.XtraEditors.LabelAutoSizeMode mode) => label.AutoSizeMode = mode;
  }

  /// <summary>
  /// The value of an operand.
  /// </summary>
  internal sealed class ContextInfo
  {
    internal static object InsertCommand(DevExpress.Data.Filtering.OperandValue operand) => operand.Value;
  }

  /// <summary>
  /// The operand at the index; an index out of range throws.
  /// </summary>
  internal sealed class ContextSet
  {
    internal static DevExpress.Data.Filtering.CriteriaOperator InsertCommand(DevExpress.Data.Filtering.CriteriaOperatorCollection operands, int index) => operands[index];
  }

  /// <summary>
  /// Sets the horizontal alignment of the text.
  /// </summary>
  internal sealed class ControlDictionary
  {
    internal static void InsertCommand(DevExpress.Utils.TextOptions options, DevExpress.Utils.HorzAlignment alignment) => options.HAlignment = alignment;
  }

  /// <summary>
  /// Removes a handler from the popup menu's close event.
  /// </summary>
  internal sealed class ControlInvoker
  {
    internal static void InsertCommand(DevExpress.XtraBars.PopupMenu menu, EventHandler handler) => menu.CloseUp -= handler;
  }

  /// <summary>
  /// Sets the text shown as the control's tooltip.
  /// </summary>
  internal sealed class DatabaseQueue
  {
    internal static void InsertCommand(DevExpress.XtraEditors.BaseControl control, string toolTip) => control.ToolTip = toolTip;
  }

  /// <summary>
  /// Sets whether the label's line runs horizontally or vertically.
  /// </summary>
  internal sealed class DeploymentScope
  {
    internal static void InsertCommand(DevExpress.XtraEditors.LabelControl label, DevExpress.XtraEditors.LabelLineOrientation orientation) => label.LineOrientation = orientation;
  }

  /// <summary>
  /// Stores an object on the bar item.
  /// </summary>
  internal sealed class DeploymentType
  {
    internal static void InsertCommand(DevExpress.XtraBars.BarItem item, object tag) => item.Tag = tag;
  }

  /// <summary>
  /// Adds a handler to the bar item's click event.
  /// </summary>
  internal sealed class Device
  {
    internal static void InsertCommand(DevExpress.XtraBars.BarItem item, DevExpress.XtraBars.ItemClickEventHandler handler) => item.ItemClick += handler;
  }

  /// <summary>
  /// The look-and-feel settings of the form.
  /// </summary>
  internal sealed class DeviceDictionary
  {
    internal static DevExpress.LookAndFeel.UserLookAndFeel InsertCommand(DevExpress.XtraEditors.XtraForm form) => form.LookAndFeel;
  }

  /// <summary>
  /// The appearance settings of an editor's repository item.
  /// </summary>
  internal sealed class DeviceLoader
  {
    internal static DevExpress.Utils.AppearanceObject InsertCommand(DevExpress.XtraEditors.Repository.RepositoryItem properties) => properties.Appearance;
  }

  /// <summary>
  /// Sets the vertical alignment of the text.
  /// </summary>
  internal sealed class DeviceSettings
  {
    internal static void InsertCommand(DevExpress.Utils.TextOptions options, DevExpress.Utils.VertAlignment alignment) => options.VAlignment = alignment;
  }

  /// <summary>
  /// The appearance settings of the caption.
  /// </summary>
  internal sealed class DiskSerializer
  {
    internal static DevExpress.Utils.AppearanceObject InsertCommand(TeltaZo.BarCaption caption) => caption.Appearance;
  }

  /// <summary>
  /// The look and feel actually in use: the default one while this one follows the default.
  /// </summary>
  internal sealed class DockingPaneConverter
  {
    internal static DevExpress.LookAndFeel.UserLookAndFeel InsertCommand(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel) => lookAndFeel.ActiveLookAndFeel;
  }

  /// <summary>
  /// Tells the button whether it is the form's default button, so it draws itself as such.
  /// </summary>
  internal sealed class DomainManager
  {
    internal static void InsertCommand(DevExpress.XtraEditors.SimpleButton button, bool value) => button.NotifyDefault(value);
  }

  /// <summary>
  /// Sets the value held by the editor.
  /// </summary>
  internal sealed class DomainToken
  {
    internal static void InsertCommand(DevExpress.XtraEditors.BaseEdit edit, object value) => edit.EditValue = value;
  }

  /// <summary>
  /// Saves the dock layout to an XML file.
  /// </summary>
  internal sealed class EditorHelper
  {
    internal static void InsertCommand(DevExpress.XtraBars.Docking.DockManager manager, string xmlFile) => manager.SaveLayoutToXml(xmlFile);
  }

  /// <summary>
  /// Sets the caption of a bar item.
  /// </summary>
  internal sealed class EditorSet
  {
    internal static void InsertCommand(DevExpress.XtraBars.BarItem item, string caption) => item.Caption = caption;
  }

  /// <summary>
  /// The pages of a tab control.
  /// </summary>
  internal sealed class FileSite
  {
    internal static DevExpress.XtraTab.XtraTabPageCollection InsertCommand(DevExpress.XtraTab.XtraTabControl tabControl) => tabControl.TabPages;
  }

  /// <summary>
  /// Sets where a label draws its line.
  /// </summary>
  internal sealed class FormStack
  {
    internal static void InsertCommand(DevExpress.XtraEditors.LabelControl label, DevExpress.XtraEditors.LineLocation location) => label.LineLocation = location;
  }

  /// <summary>
  /// Sets whether a label reads HTML tags in its text.
  /// </summary>
  internal sealed class FormTable
  {
    internal static void InsertCommand(DevExpress.XtraEditors.LabelControl label, bool value) => label.AllowHtmlString = value;
  }

  /// <summary>
  /// The text options of an appearance.
  /// </summary>
  internal sealed class FunctionContext
  {
    internal static DevExpress.Utils.TextOptions InsertCommand(DevExpress.Utils.AppearanceObject appearance) => appearance.TextOptions;
  }

  /// <summary>
  /// The appearance of a form.
  /// </summary>
  internal sealed class FunctionInfo
  {
    internal static DevExpress.Utils.AppearanceObject InsertCommand(DevExpress.XtraEditors.XtraForm form) => form.Appearance;
  }

  /// <summary>
  /// The bounds of a skin element's paint info.
  /// </summary>
  internal sealed class FunctionList
  {
    internal static System.Drawing.Rectangle InsertCommand(DevExpress.Skins.SkinElementInfo info) => info.Bounds;
  }

  /// <summary>
  /// Adds a page with the text to the tab pages.
  /// </summary>
  internal sealed class Group
  {
    internal static DevExpress.XtraTab.XtraTabPage InsertCommand(DevExpress.XtraTab.XtraTabPageCollection pages, string text) => pages.Add(text);
  }

  /// <summary>
  /// Draws an object with its painter on the graphics cache.
  /// </summary>
  internal sealed class GroupAttribute
  {
    internal static void InsertCommand(DevExpress.Utils.Drawing.GraphicsCache cache, DevExpress.Utils.Drawing.ObjectPainter painter, DevExpress.Utils.Drawing.ObjectInfoArgs info) => DevExpress.Utils.Drawing.ObjectPainter.DrawObject(cache, painter, info);
  }

  /// <summary>
  /// Sets the list a lookup editor shows.
  /// </summary>
  internal sealed class GroupQueue
  {
    internal static void InsertCommand(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit properties, object dataSource) => properties.DataSource = dataSource;
  }

  /// <summary>
  /// The application's default look and feel.
  /// </summary>
  internal sealed class GroupStack
  {
    internal static DevExpress.LookAndFeel.UserLookAndFeel InsertCommand() => DevExpress.LookAndFeel.UserLookAndFeel.Default;
  }

  /// <summary>
  /// Adds a column to a lookup editor's columns and gives its index.
  /// </summary>
  internal sealed class GroupToken
  {
    internal static int InsertCommand(DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection columns, DevExpress.XtraEditors.Controls.LookUpColumnInfo column) => columns.Add(column);
  }

  /// <summary>
  /// Sets the member of the list items a lookup editor takes its value from.
  /// </summary>
  internal sealed class IconDictionary
  {
    internal static void InsertCommand(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit properties, string valueMember) => properties.ValueMember = valueMember;
  }

  /// <summary>
  /// Attaches a bar manager to the form it serves.
  /// </summary>
  internal sealed class IconLoader
  {
    internal static void InsertCommand(DevExpress.XtraBars.BarManager manager, System.Windows.Forms.Form form) => manager.Form = form;
  }

  /// <summary>
  /// Sets the skin of a look and feel by name.
  /// </summary>
  internal sealed class IconToken
  {
    internal static void InsertCommand(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, string skinName) => lookAndFeel.SkinName = skinName;
  }

  /// <summary>
  /// The maximum text length of a text editor's settings.
  /// </summary>
  internal sealed class ImageSettings
  {
    internal static int InsertCommand(DevExpress.XtraEditors.Repository.RepositoryItemTextEdit properties) => properties.MaxLength;
  }

  /// <summary>
  /// The options of an appearance (which of its settings are used).
  /// </summary>
  internal sealed class LineFactory
  {
    internal static DevExpress.Utils.AppearanceOptions InsertCommand(DevExpress.Utils.AppearanceObject appearance) => appearance.Options;
  }

  /// <summary>
  /// The index of the selected tab page.
  /// </summary>
  internal sealed class MemoryFactory
  {
    internal static int InsertCommand(DevExpress.XtraTab.XtraTabControl tabControl) => tabControl.SelectedTabPageIndex;
  }

  /// <summary>
  /// Whether a text editor's settings let the user clear the value.
  /// </summary>
  internal sealed class StoreStream
  {
    internal static DevExpress.Utils.DefaultBoolean InsertCommand(DevExpress.XtraEditors.Repository.RepositoryItemTextEdit properties) => properties.AllowNullInput;
  }

  /// <summary>
  /// Sets whether a lookup editor's drop-down shows column headers.
  /// </summary>
  internal sealed class StreamService
  {
    internal static void InsertCommand(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit properties, bool value) => properties.ShowHeader = value;
  }

  /// <summary>
  /// The caption of a bar item.
  /// </summary>
  internal sealed class StubInfo
  {
    internal static string InsertCommand(DevExpress.XtraBars.BarItem item) => item.Caption;
  }

  /// <summary>
  /// The shared painter of skin elements.
  /// </summary>
  internal sealed class SymbolAttribute
  {
    internal static DevExpress.Skins.SkinElementPainter InsertCommand() => DevExpress.Skins.SkinElementPainter.Default;
  }

  /// <summary>
  /// Attaches a handler to the dock manager's LayoutUpgrade event.
  /// </summary>
  internal sealed class SymbolFactory
  {
    internal static void InsertCommand(DevExpress.XtraBars.Docking.DockManager manager, DevExpress.Utils.LayoutUpgradeEventHandler handler) => manager.LayoutUpgrade += handler;
  }

  /// <summary>
  /// The pages of a ribbon.
  /// </summary>
  internal sealed class TemplateSite
  {
    internal static DevExpress.XtraBars.Ribbon.RibbonPageCollection InsertCommand(DevExpress.XtraBars.Ribbon.RibbonControl ribbon) => ribbon.Pages;
  }

  /// <summary>
  /// The colours of a skin.
  /// </summary>
  internal sealed class ToolbarCollection
  {
    internal static DevExpress.Skins.SkinColors InsertCommand(DevExpress.Skins.Skin skin) => skin.Colors;
  }

  /// <summary>
  /// The tab page at an index.
  /// </summary>
  internal sealed class TreeNodeAttribute
  {
    internal static DevExpress.XtraTab.XtraTabPage InsertCommand(DevExpress.XtraTab.XtraTabPageCollection pages, int index) => pages[index];
  }

  /// <summary>
  /// Loads the dock layout from an XML file.
  /// </summary>
  internal sealed class TreeNodeQueue
  {
    internal static void InsertCommand(DevExpress.XtraBars.Docking.DockManager manager, string xmlFile) => manager.RestoreLayoutFromXml(xmlFile);
  }

  /// <summary>
  /// Sets the border style of a styled control.
  /// </summary>
  internal sealed class TreeNodeSite
  {
    internal static void InsertCommand(DevExpress.XtraEditors.BaseStyleControl control, DevExpress.XtraEditors.Controls.BorderStyles style) => control.BorderStyle = style;
  }

  /// <summary>
  /// The serialization options of a dock manager.
  /// </summary>
  internal sealed class VectorProvider
  {
    internal static DevExpress.XtraBars.Docking.DockManagerSerializationOptions InsertCommand(DevExpress.XtraBars.Docking.DockManager manager) => manager.SerializationOptions;
  }

  /// <summary>
  /// Removes every item of a combo box item collection.
  /// </summary>
  internal sealed class VectorService
  {
    internal static void InsertCommand(DevExpress.XtraEditors.Controls.ComboBoxItemCollection items) => items.Clear();
  }

  /// <summary>
  /// Ends the initialisation of a group box.
  /// </summary>
  internal sealed class ViewCollection
  {
    internal static void FreeProject(DevExpress.XtraEditors.GroupControl groupControl) => groupControl.EndInit();
  }

  /// <summary>
  /// Sets whether an editor's settings draw HTML tags in its text.
  /// </summary>
  internal sealed class ViewEventArgs
  {
    internal static void InsertCommand(DevExpress.XtraEditors.Repository.RepositoryItem properties, DevExpress.Utils.DefaultBoolean value) => properties.AllowHtmlDraw = value;
  }

  /// <summary>
  /// Shows a popup menu at a screen point.
  /// </summary>
  internal sealed class ViewInvoker
  {
    internal static void InsertCommand(DevExpress.XtraBars.PopupMenu menu, System.Drawing.Point point) => menu.ShowPopup(point);
  }

  /// <summary>
  /// Attaches a handler to the popup menu's CloseUp event.
  /// </summary>
  internal sealed class ViewResolver
  {
    internal static void InsertCommand(DevExpress.XtraBars.PopupMenu menu, EventHandler handler) => menu.CloseUp += handler;
  }

  /// <summary>
  /// The appearance of a list box.
  /// </summary>
  internal sealed class ViewService
  {
    internal static DevExpress.Utils.AppearanceObject InsertCommand(DevExpress.XtraEditors.ListBoxControl listBox) => listBox.Appearance;
  }

  /// <summary>
  /// Sets where a check box draws its glyph beside the caption.
  /// </summary>
  internal sealed class WindowToken
  {
    internal static void InsertCommand(DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit properties, DevExpress.Utils.HorzAlignment alignment) => properties.GlyphAlignment = alignment;
  }

  /// <summary>
  /// The caption of a bar item link.
  /// </summary>
  internal sealed class XmlFileContext
  {
    internal static string InsertCommand(DevExpress.XtraBars.BarItemLink link) => link.Caption;
  }

  /// <summary>
  /// Sets whether a control's tooltip reads HTML tags.
  /// </summary>
  internal sealed class XmlFileType
  {
    internal static void InsertCommand(DevExpress.XtraEditors.BaseControl control, DevExpress.Utils.DefaultBoolean value) => control.AllowHtmlTextInToolTip = value;
  }
}
