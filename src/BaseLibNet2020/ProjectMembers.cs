namespace BaseLibNet2020
{
  using System;
  using System.Collections.Generic;
  using System.Reflection;
  using TeltaZo;

  /// <summary>
  /// Whether the library runs in design mode.
  /// </summary>
  internal sealed class AddinStream
  {
    internal static bool InsertCommand() => App.DesignMode;
  }

  /// <summary>
  /// Raises OnDefaultValue; the handler fills the value of the arguments.
  /// </summary>
  internal sealed class AssemblyToken
  {
    internal static void InsertCommand(AutoFieldsControl.OnDefaultValueEvent handler, object sender, AutoFieldsControl.OnDefaultValueArgs e) => handler(sender, e);
  }

  /// <summary>
  /// The caption text of a menu item.
  /// </summary>
  internal sealed class AssistantDesigner
  {
    internal static string InsertCommand(TeltaZo.ContextMenu.ContextMenuItem item) => item.Text;

    internal static string FreeProject(TeltaZo.ContextMenu.ContextMenuItem item) => item.Text;
  }

  /// <summary>
  /// Sets the font of the caption and of its inner label.
  /// </summary>
  internal sealed class BitmapInvoker
  {
    internal static void InsertCommand(BarCaption caption, System.Drawing.Font font) => caption.Font = font;
  }

  /// <summary>
  /// The default value the editor's OnDefaultValue handler gives; null without a handler.
  /// </summary>
  internal sealed class BookmarkManager
  {
    internal static object FreeProject(EditDefault edit) => edit.defaultValue;
  }

  /// <summary>
  /// Whether the form wants its start mode, position and size saved.
  /// </summary>
  internal sealed class BookmarkProvider
  {
    internal static bool InsertCommand(TeltaZo.Forms.IFormBase form) => form.MustSavePosition;
  }

  /// <summary>
  /// Scales a value by the unit table's factor for the scale attribute's unit (back divides).
  /// </summary>
  internal sealed class BuilderSite
  {
    internal static object InsertCommand(object value, object scale, Dictionary<object, double> unitFactors, bool back) => value.Duplicates((IScaleAttribute)scale, unitFactors, back);
  }

  /// <summary>
  /// Where the control puts the field labels.
  /// </summary>
  internal sealed class ConditionScope
  {
    internal static AutoFieldsControl.LabelPositionType InsertCommand(AutoFieldsControl control) => control.LabelPosition;
  }

  /// <summary>
  /// Raises OnVisible; the handler may change the visible flag of the arguments.
  /// </summary>
  internal sealed class ConfigEventArgs
  {
    internal static void InsertCommand(AutoFieldsControl.OnVisibleEvent handler, object sender, AutoFieldsControl.OnVisibleArgs e) => handler(sender, e);
  }

  /// <summary>
  /// Rebuilds the fields of the control from its OnInit handler.
  /// </summary>
  internal sealed class ConnectionSite
  {
    internal static void InsertCommand(AutoFieldsControl control) => control.Reset();
  }

  /// <summary>
  /// Reloads every field of the control from its bound object.
  /// </summary>
  internal sealed class ConnectionTree
  {
    internal static void InsertCommand(AutoFieldsControl control) => control.RefreshFields();
  }

  /// <summary>
  /// The Windows font scale (1 at 100%).
  /// </summary>
  internal sealed class ContextEventArgs
  {
    internal static double InsertCommand() => ControlUti.windowsFontScale;
  }

  /// <summary>
  /// The members of the type that the flags select, optionally only the declared ones.
  /// </summary>
  internal sealed class ContextQueue
  {
    internal static MemberInfo[] InsertCommand(Type type, BindingFlags flags, bool declaredOnly) => type.GetMembers(flags, declaredOnly);
  }

  /// <summary>
  /// The colour chosen in the colour editor.
  /// </summary>
  internal sealed class ControlInfo
  {
    internal static System.Drawing.Color FreeProject(ColorEdit edit) => edit.color;
  }

  /// <summary>
  /// Whether the menu item can be clicked.
  /// </summary>
  internal sealed class DatabaseTable
  {
    internal static bool InsertCommand(TeltaZo.ContextMenu.ContextMenuItem item) => item.Enabled;
  }

  /// <summary>
  /// Sets the name of the Fields definition the combo takes its settings from.
  /// </summary>
  internal sealed class DeploymentService
  {
    internal static void InsertCommand(ImageCombo combo, string value) => combo.fieldDefinition = value;
  }

  /// <summary>
  /// Parses a member name or number into the enum type; the last flag is not used by Enum.Parse.
  /// </summary>
  internal sealed class DeviceConverter
  {
    internal static object InsertCommand(Type enumType, string value, bool ignoreCase, bool flag) => Enum.Parse(enumType, value, ignoreCase);
  }

  /// <summary>
  /// The tooltip text of a Fields definition.
  /// </summary>
  internal sealed class DeviceManager
  {
    internal static string InsertCommand(Fields.IDefinition definition) => definition.tooltip;
  }

  /// <summary>
  /// Unhooks the popup and disposes its menu and bar manager.
  /// </summary>
  internal sealed class DeviceScope
  {
    internal static void InsertCommand(DynamicPopup popup) => popup.Dispose();
  }

  /// <summary>
  /// The shortest pause, in milliseconds, after an edit before it is saved.
  /// </summary>
  internal sealed class DeviceToken
  {
    internal static int InsertCommand(AutoFieldsControl control) => control.minModifiedTime;
  }

  /// <summary>
  /// Raises the change notification of a field.
  /// </summary>
  internal sealed class DiskAttribute
  {
    internal static void InsertCommand(AutoFieldsControl control, string name, MemberInfo member) => control.RaiseChanged(name, member);
  }

  /// <summary>
  /// Writes the pending edit back to the bound object.
  /// </summary>
  internal sealed class DiskScope
  {
    internal static void InsertCommand(AutoFieldsControl control) => control.SaveData();
  }

  /// <summary>
  /// The text to show for a text under the localization prefix.
  /// </summary>
  internal sealed class DiskSet
  {
    internal static string InsertCommand(string text, bool addMissing, bool reportMissing, string prefix) => DaltaraUti.Translate(text, addMissing, reportMissing, prefix);
  }

  /// <summary>
  /// The localization prefix of a control that supplies one.
  /// </summary>
  internal sealed class DomainTree
  {
    internal static string InsertCommand(ILocalizerPrefix localizerPrefix) => localizerPrefix.Localizer.Prefix;
  }

  /// <summary>
  /// Opens a colour picker on the editor's colour and, on OK, sets the chosen colour as its value.
  /// </summary>
  internal sealed class EmulatorManager
  {
    internal static void InsertCommand(ColorEdit edit)
    {
      using (var dialog = new System.Windows.Forms.ColorDialog { Color = edit.color })
        if (dialog.ShowDialog(edit) == System.Windows.Forms.DialogResult.OK) edit.EditValue = dialog.Color;
    }
  }

  /// <summary>
  /// Raises the OnInit handlers with the control and its init arguments.
  /// </summary>
  internal sealed class EmulatorSerializer
  {
    internal static void InsertCommand(AutoFieldsControl.OnInitEvent handler, object sender, AutoFieldsControl.OnInitArgs e) => handler(sender, e);
  }

  /// <summary>
  /// The row height of the field panel.
  /// </summary>
  internal sealed class File
  {
    internal static int InsertCommand(AutoFieldsControl control) => control.hRow;
  }

  /// <summary>
  /// The type of a field or property.
  /// </summary>
  internal sealed class FormConverter
  {
    internal static Type InsertCommand(System.Reflection.MemberInfo member) => ReflectUti.FieldType(member);
  }

  /// <summary>
  /// The modified-time default shared by every field panel.
  /// </summary>
  internal sealed class FormSite
  {
    internal static int InsertCommand() => AutoFieldsControl.DefaultModifiedTime;
  }

  /// <summary>
  /// Reads a field or property of an object.
  /// </summary>
  internal sealed class Icon
  {
    internal static object InsertCommand(System.Reflection.MemberInfo member, object instance) => member.Value(instance);
  }

  /// <summary>
  /// The field definition name of a lookup combo.
  /// </summary>
  internal sealed class IconFactory
  {
    internal static string InsertCommand(LookupCombo combo) => combo.fieldDefinition;
  }

  /// <summary>
  /// The field definition name of an image combo.
  /// </summary>
  internal sealed class ImageInvoker
  {
    internal static string InsertCommand(ImageCombo combo) => combo.fieldDefinition;
  }

  /// <summary>
  /// The measure unit of a numeric definition.
  /// </summary>
  internal sealed class ImageLoader
  {
    internal static string InsertCommand(Fields.INumeric definition) => definition.unit;
  }

  /// <summary>
  /// The client script of a context menu item.
  /// </summary>
  internal sealed class Line
  {
    internal static string InsertCommand(TeltaZo.ContextMenu.ContextMenuItem item) => item.OnClientClick;
  }

  /// <summary>
  /// The field definition name of a memo editor.
  /// </summary>
  internal sealed class MemoryDesigner
  {
    internal static string InsertCommand(MemoEdit edit) => edit.fieldDefinition;
  }

  /// <summary>
  /// The edit type name of a lookup combo.
  /// </summary>
  internal sealed class SolutionStack
  {
    internal static string InsertCommand(LookupCombo combo) => combo.editType;
  }

  /// <summary>
  /// The edit type name of an image combo.
  /// </summary>
  internal sealed class StubTree
  {
    internal static string InsertCommand(ImageCombo combo) => combo.editType;
  }

  /// <summary>
  /// Whether a field definition starts a new row.
  /// </summary>
  internal sealed class ToolbarHelper
  {
    internal static bool InsertCommand(AutoFieldsControl.DataDefinitionAttribute definition) => definition.beginRow;
  }

  /// <summary>
  /// An enumeration value, or its underlying number when asked.
  /// </summary>
  internal sealed class ToolboxProvider
  {
    internal static object InsertCommand(Enum value, bool asNumber) => DaltaraUti.GetEnumValue(value, asNumber);
  }

  /// <summary>
  /// Maps a string alignment to the matching horizontal alignment.
  /// </summary>
  internal sealed class TreeNode
  {
    internal static DevExpress.Utils.HorzAlignment InsertCommand(System.Drawing.StringAlignment alignment) => DevExpressUti.ToHorzAlignment(alignment);
  }

  /// <summary>
  /// Runs a form's idle work.
  /// </summary>
  internal sealed class VectorDesigner
  {
    internal static void InsertCommand(TeltaZo.Forms.IFormBase form) => form.OnIdle();
  }

  /// <summary>
  /// Adds an item with the text and a string value to an image combo.
  /// </summary>
  internal sealed class WindowInvoker
  {
    internal static void InsertCommand(ImageCombo combo, string text, string value) => combo.Add(text, (object)value);
  }

  /// <summary>
  /// Sets an angle from a value in degrees.
  /// </summary>
  internal sealed class StoreDictionary
  {
    internal static void InsertCommand(DaltaraMath.Angle angle, double degrees) => angle.value = degrees * DaltaraMath.Angle.Deg;
  }
}
