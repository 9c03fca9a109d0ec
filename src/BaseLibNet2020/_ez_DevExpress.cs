namespace BaseLibNet2020
{
  using System;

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
