using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace TeltaZo
{
	public partial class AutoFieldsControl : PanelControl, System.ComponentModel.ISupportInitialize
	{
		/// <summary>
		/// Builds one text or memo editor for a string field and files it into its group. Always
		/// returns true, so a skipped field never stops the caller.
		/// </summary>
		private bool BuildField(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, WindowStack> groups, StringDefinitionAttribute attribute, string name, bool newLine, int separator, MemberInfo member, object instance)
		{
			// A non-empty acceptNames acts as a whitelist of field names; an empty acceptNames lets every name
			// through.
			if (this.acceptNames.Count > 0)
				if (!this.acceptNames.Contains(name))
					return true;

			// Names in rejectNames are excluded even when acceptNames lists them.
			if (this.rejectNames.Contains(name))
				return true;

			// With an instance bound, only names present in fieldDefinitions are shown; with no instance, the
			// declared attribute is used as is.
			if (!this.fieldDefinitions.ContainsKey(name) && instance != null)
				return true;

			if (this.fieldDefinitions?.TryGetValue(name, out var di) is true)
				if (di is StringDefinitionAttribute newAttribute)
				{
					// The memo flag from the declared attribute survives the overwrite, so a field
					// declared as memo stays multi-line.
					if (attribute.isMemo)
						newAttribute.isMemo = true;

					attribute = newAttribute; // overwrite with the autofield attribute
				}

			// get class configuration
			var category = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.defaultClass;

			// Checked after the overwrite, so the fieldDefinitions attribute decides visibility.
			if (attribute.visible is false)
				return true;

			// compute settings
			var groupLabel = attribute.groupLabel ?? category.groupLabel ?? string.Empty;
			// The first field to use a label creates the group and fixes its index, caption and
			// size; later fields with the same label reuse it and their groupIndex is ignored.
			if (groups.ContainsKey(groupLabel) is false)
			{
				var value = new WindowStack();
				value.classDefinition = category;
				// The unlabelled group always gets index 0.
				value.index = string.IsNullOrEmpty(groupLabel) ? 0 : attribute.groupIndex;
				value.caption = DaltaraUti.Translate(groupLabel, true, true, this.localizationPrefix);
				value.size = category.size;
				groups.Add(groupLabel, value);
			}

			var groupDescriptor = groups[groupLabel];
			// Either the caller or the attribute can force a new line; the attribute can never
			// cancel one.
			if (attribute.beginRow)
				newLine = true;
			// A zero separator size keeps the caller's separator.
			if (attribute.separatorSize > 0)
				separator = attribute.separatorSize;

			// create element
			var control = new ProjectQueue(this);
			control.instance = instance;
			control.member = member;
			control.definition = attribute;
			control.name = name;

			if (!attribute.isMemo)
			{
				DevExpress.XtraEditors.TextEdit editor;
				var property = member as PropertyInfo;
				// Properties without a setter get a read-only editor instead of an editable
				// default one.
				if (property != null && !property.CanWrite)
				{
					if (attribute.hasButton is false)
					{
						editor = new TextEdit();
					}
					else
					{
						var button = new ButtonEdit();
						button.ButtonClick += EditorButtonClick;
						editor = button;
					}

					editor.Properties.ReadOnly = true;
				}
				else
				{
					var defaultEditor = new EditDefault();
					defaultEditor.OnDefaultValue += this.EditorDefaultValue;
					editor = defaultEditor;
				}

				editor.Tag = control;
				editor.AllowHtmlTextInToolTip = DefaultBoolean.True;
				editor.ToolTip = DaltaraUti.Translate(attribute.tooltip, true, true, this.localizationPrefix);
				var pi = member as PropertyInfo;
				if (pi != null && !pi.CanWrite)
				{
					editor.Properties.ReadOnly = true;
					editor.Enabled = false;
				}

				if (attribute.maxLength > 0)
					editor.Properties.MaxLength = attribute.maxLength;

				// The attribute's ReadOnly adds to the read-only state set above for setter-less
				// properties and cannot clear it; Enabled comes from the attribute, so the button of
				// a read-only field's ButtonEdit stays usable.
				editor.Enabled = attribute.enabled;
				editor.Properties.ReadOnly |= attribute.readOnly;

				editor.EditValueChanging += this.EditorValueChanging;
				editor.EditValueChanged += SaveIfPending;
				editor.KeyUp += this.SaveOnKey;

				control.editor = editor;
			}
			else
			{
				var memo = new MemoEdit();
				memo.Tag = control;
				memo.AllowHtmlTextInToolTip = DefaultBoolean.True;
				memo.ToolTip = DaltaraUti.Translate(attribute.tooltip, true, true, this.localizationPrefix);

				if (attribute.maxLength > 0)
					memo.Properties.MaxLength = attribute.maxLength;
				memo.Enabled = attribute.enabled;
				memo.Properties.ReadOnly = attribute.readOnly;

				memo.EditValueChanging += this.EditorValueChanging;
				memo.EditValueChanged += SaveIfPending;
				memo.KeyUp += this.SaveOnKey;

				var property = member as PropertyInfo;
				if (property != null && !property.CanWrite)
					memo.Properties.ReadOnly = true;

				control.editor = memo;
			}

			// Only ever sets ReadOnly to true; a false attribute value leaves the editor's current
			// state.
			if (attribute.readOnly)
				control.editor.Properties.ReadOnly = attribute.readOnly;
			control.index = attribute.index;
			control.labelSize = attribute.labelSize;
			control.editSize = attribute.editSize;
			control.newLine = newLine;
			control.separatorSize = separator;
			control.leftOffsetSize = attribute.leftOffsetSize;

			control.label = CreateLabel((DataDefinitionAttribute)attribute);

			// update order
			int index = 0;
			// Finds the first item with a greater index, so equal indexes keep insertion order.
			// Example: indexes 1, 3, 3 and a new 3 go after both 3s, at position 3.
			for (index = 0; index < groupDescriptor.entries.Count; index++)
			{
				var item = groupDescriptor.entries[index];
				if (attribute.index < item.index)
					break;
			}

			// Every created control is also added to entries, the flat list across all groups.
			control.LoadValue(this.unitFactors, true);
			this.entries.Add(control);
			groupDescriptor.entries.Insert(index, control);
			return true;
		}

		/// <summary>
		/// Builds a spin editor for a numeric field, scaled and masked by decimals and unit.
		/// </summary>
		private bool BuildField(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, WindowStack> groups, NumberDefinitionAttribute attribute, string name, bool newLine, int separator, MemberInfo member, object instance)
		{
			// do not even show it
			if (this.acceptNames.Count > 0)
				if (!this.acceptNames.Contains(name))
					return true;

			if (this.rejectNames.Contains(name))
				return true;

			// get class
			var category = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.defaultClass;

			// visible
			if (attribute.visible is false)
				return true;

			// Unlike the string overload, this runs after the visibility check, and the fieldDefinitions
			// overwrite copies no flags from the declared attribute.
			if (instance != null)
				if (!this.fieldDefinitions.ContainsKey(name))
					return true;

			if (this.fieldDefinitions != null)
				if (this.fieldDefinitions.TryGetValue(name, out var di))
					if (di is NumberDefinitionAttribute newAttribute)
						attribute = newAttribute; // overwrite with the autofield attribute

			// visible
			if (attribute.visible is false)
				return true;

			// compute settings
			var groupLabel = attribute.groupLabel ?? category.groupLabel ?? string.Empty;
			if (groups.ContainsKey(groupLabel) is false)
			{
				var value = new WindowStack();
				value.classDefinition = category;
				value.index = string.IsNullOrEmpty(groupLabel) ? 0 : attribute.groupIndex;
				value.caption = DaltaraUti.Translate(groupLabel, true, true, this.localizationPrefix);
				value.size = category.size;
				groups.Add(groupLabel, value);
			}

			var groupDescriptor = groups[groupLabel];
			if (attribute.beginRow)
				newLine = true;
			if (attribute.separatorSize > 0)
				separator = attribute.separatorSize;

			// create element
			var control = new ProjectQueue(this);
			control.name = name;
			control.instance = instance;
			control.member = member;
			control.definition = attribute;

			// The factor the scale map holds for the unit type overrides the attribute's scale.
			double scale = attribute.TryFactor(this.unitFactors, out double factor) ? factor : attribute.scale;
			// Undefined decimals count as 0 before scaling.
			int decimals = DaltaraUti.ScaledDecimals(Defs.IsNull(attribute.decimals) ? 0 : attribute.decimals, scale, true);

			var editor = new SpinEdit();

			editor.ToolTip = DaltaraUti.Translate(attribute.tooltip, true, true, this.localizationPrefix);
			editor.AllowHtmlTextInToolTip = DefaultBoolean.True;
			// The step is one unit of the last shown decimal. Example: 2 decimals give an
			// increment of 0.01.
			editor.Properties.Increment = (decimal)Math.Pow(10, -decimals);
			editor.Properties.IsFloatValue = decimals > 0;
			if (!double.IsNaN(attribute.min))
			{
				// Limits are stored in display units, so the raw bound is multiplied by scale.
				// Example: min 0.5 with scale 1000 becomes 500.
				editor.Properties.MinValue = (decimal)(attribute.min * scale);
				// When only one bound is given, the other is opened to the int range so the
				// spinner is not clamped at 0.
				if (double.IsNaN(attribute.max))
					editor.Properties.MaxValue = int.MaxValue;
			}

			if (!double.IsNaN(attribute.max))
			{
				editor.Properties.MaxValue = (decimal)(attribute.max * scale);
				if (double.IsNaN(attribute.min))
					editor.Properties.MinValue = int.MinValue;
			}

			editor.Properties.Mask.UseMaskAsDisplayFormat = true;
			editor.Enabled = attribute.enabled;
			editor.EditValueChanging += this.EditorValueChanging;
			editor.EditValueChanged += SaveIfPending;
			editor.KeyUp += this.SaveOnKey;

			var property = member as PropertyInfo;
			if (property != null && !property.CanWrite)
				editor.Properties.ReadOnly = true;

			string mask = DaltaraLanguage.llZeroValue;
			if (decimals > 0)
				mask = mask + DaltaraLanguage.kd + new string('0', decimals);
			// The unit is appended to the mask only when the unit target is Field.
			if (string.IsNullOrEmpty(attribute.measureUnit) is false && attribute.unitTarget == ShowUnitTarget.Field)
				mask = mask + DaltaraLanguage.ke + attribute.measureUnit;
			editor.Properties.Mask.EditMask = mask;
			editor.Tag = control;
			// The attribute's read-only flag adds to the one set for setter-less properties and
			// cannot clear it.
			editor.Properties.ReadOnly |= attribute.readOnly;
			control.editor = editor;

			control.index = attribute.index;
			control.labelSize = attribute.labelSize;
			control.editSize = attribute.editSize;
			control.newLine = newLine;
			control.separatorSize = separator;

			control.scaleAttribute = attribute;
			control.leftOffsetSize = attribute.leftOffsetSize;
			// The decimals count is kept on the element alongside its scale attribute.
			control.decimals = decimals;

			control.label = CreateLabel((DataDefinitionAttribute)attribute);

			if (control.label is LabelControl label)
				label.Appearance.TextOptions.HAlignment = attribute.alignment == System.Drawing.StringAlignment.Near ? HorzAlignment.Near : (attribute.alignment == System.Drawing.StringAlignment.Center ? HorzAlignment.Center : HorzAlignment.Far);

			// update order
			int index = 0;
			for (index = 0; index < groupDescriptor.entries.Count; index++)
			{
				var item = groupDescriptor.entries[index];
				if (attribute.index < item.index)
					break;
			}

			control.LoadValue(this.unitFactors, true);
			this.entries.Add(control);
			groupDescriptor.entries.Insert(index, control);
			return true;
		}

		/// <summary>
		/// Builds a custom editor chosen by attribute.cc; unlike the other overloads, it takes no
		/// overriding attribute from fieldDefinitions.
		/// </summary>
		private bool BuildField(Stack<ClassDefinitionAttribute> classStack, Dictionary<string, WindowStack> groups, CustomControlDefinitionAttribute attribute, string name, bool newLine, int separator, MemberInfo member, object instance)
		{
			// do not even show it
			if (this.acceptNames.Count > 0)
				if (!this.acceptNames.Contains(name))
					return true;

			if (this.rejectNames.Contains(name))
				return true;

			// get class
			var category = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.defaultClass;

			// visible
			if (attribute.visible is false)
				return true;

			// resolve attribute
			if (instance != null)
				if (!this.fieldDefinitions.ContainsKey(name))
					return true;

			// Repeats the earlier visibility check; no overwrite happens in between.
			if (attribute.visible is false)
				return true;

			// compute settings
			var groupLabel = attribute.groupLabel ?? category.groupLabel ?? string.Empty;
			if (groups.ContainsKey(groupLabel) is false)
			{
				var value = new WindowStack();
				value.classDefinition = category;
				value.index = string.IsNullOrEmpty(groupLabel) ? 0 : attribute.groupIndex;
				value.caption = DaltaraUti.Translate(groupLabel, true, true, this.localizationPrefix);
				value.size = category.size;
				groups.Add(groupLabel, value);
			}

			var groupDescriptor = groups[groupLabel];
			if (attribute.beginRow)
				newLine = true;
			if (attribute.separatorSize > 0)
				separator = attribute.separatorSize;

			// create element
			var control = new ProjectQueue(this);
			control.name = name;
			control.instance = instance;
			control.member = member;
			control.definition = attribute;

			var editor = attribute.cc.Create(instance, attribute.editSize, attribute.attributes, this.localizationPrefix);
			editor.auto = this;
			editor.name = name;
			editor.fi = member;
			editor.ToolTip = DaltaraUti.Translate(attribute.tooltip, true, true, this.localizationPrefix);
			editor.AllowHtmlTextInToolTip = DefaultBoolean.True;

			editor.Enabled = attribute.enabled;
			editor.EditValueChanging += this.EditorValueChanging;
			editor.EditValueChanged += SaveIfPending;
			editor.KeyUp += this.SaveOnKey;

			editor.Tag = control;
			// List changes are only hooked for editors that expose a list source.
			if (editor.HasListSource)
				editor.ListChanged += SaveNow;

			control.editor = editor;
			control.index = attribute.index;
			control.labelSize = attribute.labelSize;
			// Width comes from the created editor, not from attribute.editSize.
			control.editSize = editor.size;
			control.newLine = newLine;
			control.separatorSize = separator;

			control.leftOffsetSize = attribute.leftOffsetSize;

			control.label = CreateLabel((DataDefinitionAttribute)attribute);

			if (control.label is LabelControl label)
				label.Appearance.TextOptions.HAlignment = attribute.alignment == System.Drawing.StringAlignment.Near ? HorzAlignment.Near : (attribute.alignment == System.Drawing.StringAlignment.Center ? HorzAlignment.Center : HorzAlignment.Far);

			// update order
			int index = 0;
			for (index = 0; index < groupDescriptor.entries.Count; index++)
			{
				var item = groupDescriptor.entries[index];
				if (attribute.index < item.index)
					break;
			}

			control.LoadValue(this.unitFactors, true);
			this.entries.Add(control);
			groupDescriptor.entries.Insert(index, control);
			return true;
		}

		/// <summary>
		/// Raises OnButtonClick with the field's name when the button of a read-only field's
		/// editor is pressed.
		/// </summary>
		private void EditorButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (this.onButtonClick != null && ((Control)sender).Tag is ProjectQueue control)
				this.onButtonClick(this, new OnButtonClickArgs { name = control.name });
		}
	}
}
