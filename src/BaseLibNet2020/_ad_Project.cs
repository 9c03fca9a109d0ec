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
}
