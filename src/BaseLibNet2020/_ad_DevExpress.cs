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
}
