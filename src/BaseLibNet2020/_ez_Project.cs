namespace BaseLibNet2020
{
  using System;
  using TeltaZo;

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
