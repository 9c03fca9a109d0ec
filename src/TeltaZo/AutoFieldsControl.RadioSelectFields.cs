/*
 * Builds one layout entry per radio or drop-down field of an AutoFieldsControl. Both BuildField
 * overloads run the same steps: they filter the field through acceptNames, rejectNames and
 * fieldDefinitions, pick or create its group in the caller's groups dictionary, and build a
 * DevExpress editor wired to the control's save handlers. They then wrap it in a ProjectQueue,
 * load its value through LoadValue(unitFactors, false), and file it twice. The two lists are the
 * control's flat entries list, in build order, and the group's entries list, sorted by index. The
 * select overload also fills the drop-down list and writes the stored value while writingValues is
 * raised.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TeltaZo
{
    public partial class AutoFieldsControl : PanelControl, ISupportInitialize
    {
        /// <summary>
        /// Builds one radio option for a field and files it in its group, ordered by index. Returns
        /// false when the field is left out: it is not in a non-empty acceptNames filter, it is listed in
        /// rejectNames, it is not in fieldDefinitions while an instance is given, or the resulting definition is
        /// hidden.
        /// </summary>
        bool BuildField(Stack<ClassDefinitionAttribute> categories, Dictionary<string, WindowStack> groups, RadioDefinitionAttribute definition, string fieldName, bool hasTooltip, int separator, MemberInfo member, object instance)
        {
            // An empty acceptNames means no filter at all, so every name passes this test.
            if (acceptNames.Count > 0)
            {
                if (!acceptNames.Contains(fieldName))
                    return false;
            }

            // rejectNames is checked even for names that acceptNames let through, so a name in
            // both lists is left out.
            if (this.rejectNames.Contains(fieldName))
                return false;

            // Without an instance any field may be shown; with an instance only fields present in
            // fieldDefinitions are, and an entry there of the matching attribute type replaces the declared
            // definition.
            if (!fieldDefinitions.ContainsKey(fieldName))
            {
                if (instance != null)
                    return false;
            }
            else
            {
                // An entry of another attribute type still lets the field be shown, but the
                // declared radio definition stays in use.
                if (fieldDefinitions[fieldName] is RadioDefinitionAttribute)
                {
                    definition = (RadioDefinitionAttribute)fieldDefinitions[fieldName];
                }
            }

            // Gruppo
            ClassDefinitionAttribute category = DaltaraUti.PeekSecure(categories) ?? AutoFieldsControl.defaultClass;
            // Visibility is tested after any replacement from fieldDefinitions, so an override can hide or
            // reveal a field.
            if (!definition.visible)
                return false;
            // The field's own groupLabel wins over the category's, and the empty string collects
            // fields with neither; e.g. a null definition.groupLabel under a category labelled
            // "Main" files the field under "Main".
            string groupName = definition.groupLabel ?? category.groupLabel ?? string.Empty;
            WindowStack groupInfo;
            if (groups.ContainsKey(groupName))
            {
                groupInfo = groups[groupName];
            }
            else
            {
                // Only the first field that opens a group sets its class definition, index,
                // caption and size; later fields of the same group leave them unchanged.
                WindowStack newGroupInfo = new WindowStack {
                    classDefinition = category
                };
                // A blank or whitespace group name always gets index 0, whatever groupIndex the
                // field declares.
                newGroupInfo.index = string.IsNullOrWhiteSpace(groupName) ? 0 : definition.groupIndex;
                newGroupInfo.caption = DaltaraUti.Translate(groupName, false, false, localizationPrefix);
                newGroupInfo.size = category.size;
                groupInfo = newGroupInfo;
                groups.Add(groupName, groupInfo);
            }

            // Tooltip
            if (DaltaraUti.HasTooltip(definition))
                hasTooltip = true;

            // Interlinea (solo se applicabile)
            if (definition.separatorSize > 0)
                separator = definition.separatorSize;

            // hasTooltip and separator are by-value parameters, so the changes above only reach
            // this field's entry.
            ProjectQueue add = new ProjectQueue(this) {
                instance = instance,
                member = member,
                definition = definition,
                name = fieldName
            };

            // Controllo radio
            CheckEdit checkedit = new CheckEdit();
            // The text starts empty, so the radio shows no caption unless the nativeLabel branch
            // below fills it in.
            checkedit.Text = string.Empty;
            checkedit.Tag = add;
            checkedit.ToolTip = DaltaraUti.Translate(definition.tooltip, false, false, localizationPrefix);
            checkedit.Properties.CheckStyle = CheckStyles.Radio;
            // Check edits that share a RadioGroupIndex act as one radio set, so checking one of
            // them unchecks the others with the same groupIndex.
            checkedit.Properties.RadioGroupIndex = definition.groupIndex;
            // Etichetta sopra controllo (se necessario)
            if (definition.nativeLabel)
            {
                if (!string.IsNullOrWhiteSpace(definition.label))
                {
                    checkedit.Properties.AllowHtmlDraw = DefaultBoolean.True;
                    checkedit.AllowHtmlTextInToolTip = DefaultBoolean.True;
                    checkedit.Text = DaltaraUti.Translate(definition.label, false, false, localizationPrefix);
                    // With textOnTheRight the glyph sits at the near side and the caption follows
                    // it; otherwise the glyph goes to the far side.
                    checkedit.Properties.GlyphAlignment = (definition.textOnTheRight) ? HorzAlignment.Near : HorzAlignment.Far;
                    // Near and Center map directly, and any other StringAlignment falls to Far.
                    checkedit.Properties.Appearance.TextOptions.HAlignment = (definition.alignment == System.Drawing.StringAlignment.Near) ? HorzAlignment.Near : (definition.alignment == System.Drawing.StringAlignment.Center) ? HorzAlignment.Center : HorzAlignment.Far;
                }
            }

            // Tooltip in HTML
            checkedit.AllowHtmlTextInToolTip = DefaultBoolean.True;
            // Enabled
            checkedit.Enabled = definition.enabled;
            // Eventi di gestione
            checkedit.EditValueChanged += SaveNow;
            // Besides the immediate SaveNow on value change, a change of checked state goes
            // through SaveIfPending.
            checkedit.CheckedChanged += SaveIfPending;
            checkedit.KeyDown += SaveOnKey;

            add.editor = checkedit;
            add.index = definition.index;
            // When the check edit draws its own caption, no width is reserved for a separate
            // label.
            add.labelSize = definition.nativeLabel ? 0 : definition.labelSize;
            add.editSize = definition.editSize;
            // newLine is set when this definition or the caller reported a tooltip.
            add.newLine = hasTooltip;
            add.separatorSize = separator;
            add.leftOffsetSize = definition.leftOffsetSize;
            // Crea controllo per chiave se richiesto
            if (!definition.nativeLabel)
            {
                // A separate label control exists only when the caption is not drawn inside the
                // check edit.
                add.label = CreateLabel((DataDefinitionAttribute)definition);
            }

            // Posizione controllo nella visualizzazione in base al campo index
            int i = 0;
            // The loop finds the slot after every entry whose index is less than or equal to this
            // one, so equal indices keep build order; e.g. indices [1,3,3,5] and a new 3 give i =
            // 3, before the 5.
            while (i < groupInfo.entries.Count)
            {
                int index = groupInfo.entries[i].index;
                if (definition.index < index)
                    break;
                i = i + 1;
            }

            // Aggiunta alle liste
            add.LoadValue(unitFactors, false);
            // entries keeps build order across all groups, while the group's list stays sorted by
            // index.
            entries.Add(add);
            groupInfo.entries.Insert(i, add);

            return true;
        }

        /// <summary>
        /// Follows the radio overload step by step, but builds a combo box whose items come from a
        /// populate handler or an enum type.
        /// </summary>
        bool BuildField(Stack<ClassDefinitionAttribute> categories, Dictionary<string, WindowStack> groups, SelectDefinitionAttribute definition, string fieldName, bool hasTooltip, int separator, MemberInfo member, object instance)
        {
            if (acceptNames.Count > 0)
            {
                if (!acceptNames.Contains(fieldName))
                    return false;
            }

            if (this.rejectNames.Contains(fieldName))
                return false;

            if (!fieldDefinitions.ContainsKey(fieldName))
            {
                if (instance != null)
                    return false;
            }
            else
            {
                if (fieldDefinitions[fieldName] is SelectDefinitionAttribute)
                {
                    // Before the fieldDefinitions entry replaces the declared definition it inherits the
                    // declared selectName when it has none, and editEnable when the declaration
                    // turns it on; an override cannot switch editing off.
                    if (string.IsNullOrWhiteSpace(((SelectDefinitionAttribute)fieldDefinitions[fieldName]).selectName))
                    {
                        ((SelectDefinitionAttribute)fieldDefinitions[fieldName]).selectName = definition.selectName;
                    }

                    if (definition.editEnable)
                    {
                        ((SelectDefinitionAttribute)fieldDefinitions[fieldName]).editEnable = definition.editEnable;
                    }

                    // The assignments above write into the object stored in fieldDefinitions
                    // itself, so a later build of this field sees the inherited selectName and
                    // editEnable.
                    definition = (SelectDefinitionAttribute)fieldDefinitions[fieldName];
                }
            }

            // Gruppo
            ClassDefinitionAttribute category = DaltaraUti.PeekSecure(categories) ?? AutoFieldsControl.defaultClass;
            // As in the radio overload, visibility is tested after the override has been applied.
            if (!definition.visible)
                return false;
            string groupName = definition.groupLabel ?? category.groupLabel ?? string.Empty;
            WindowStack groupInfo;
            if (groups.ContainsKey(groupName))
            {
                groupInfo = groups[groupName];
            }
            else
            {
                WindowStack newGroupInfo = new WindowStack {
                    classDefinition = category
                };
                newGroupInfo.index = string.IsNullOrWhiteSpace(groupName) ? 0 : definition.groupIndex;
                newGroupInfo.caption = DaltaraUti.Translate(groupName, false, false, localizationPrefix);
                newGroupInfo.size = category.size;
                groupInfo = newGroupInfo;
                groups.Add(groupName, groupInfo);
            }

            // Tooltip
            if (DaltaraUti.HasTooltip(definition))
                hasTooltip = true;

            // Interlinea (solo se applicabile)
            if (definition.separatorSize > 0)
                separator = definition.separatorSize;

            // Unlike the radio overload, labelSize is always taken from the definition and a
            // separate label is always created.
            ProjectQueue add = new ProjectQueue(this) {
                instance = instance,
                member = member,
                definition = definition,
                name = fieldName,
                index = definition.index,
                labelSize = definition.labelSize,
                editSize = definition.editSize,
                newLine = hasTooltip,
                separatorSize = separator,
                leftOffsetSize = definition.leftOffsetSize
            };

            // Crea controllo per chiave se richiesto
            add.label = CreateLabel((DataDefinitionAttribute)definition);

            // Etichetta in tabella
            ComboBoxEdit @base;

            // Without editEnable the editor is an ImageComboBoxEdit that only allows picking; with
            // it, a plain ComboBoxEdit accepts typed text. Both are handled through @base
            // afterwards.
            if (!definition.editEnable)
            {
                // Controllo combobox immagine
                ImageComboBoxEdit imagecomboboxedit = new ImageComboBoxEdit();
                imagecomboboxedit.ToolTip = DaltaraUti.Translate(definition.tooltip, false, false, localizationPrefix);

                // Tooltip in HTML
                imagecomboboxedit.AllowHtmlTextInToolTip = DefaultBoolean.True;

                // Enabled
                imagecomboboxedit.Enabled = definition.enabled;
                // ReadOnly
                imagecomboboxedit.Properties.ReadOnly = definition.readOnly;

                // AllowNullInput
                imagecomboboxedit.Properties.AllowNullInput = (string.IsNullOrWhiteSpace(definition.emptyString)) ? DefaultBoolean.False : DefaultBoolean.True;
                // Null input is allowed only when emptyString is non-blank, and NullText shows its
                // translation while the value is null.
                imagecomboboxedit.Properties.NullText = DaltaraUti.Translate(definition.emptyString, false, false, localizationPrefix);

                // EditEnabled
                if (!definition.editEnable)
                {
                    // The list opens on a single click and typing is blocked, so the value can
                    // only come from the items.
                    imagecomboboxedit.Properties.ShowDropDown = ShowDropDown.SingleClick;
                    imagecomboboxedit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                }

                // Eventi di gestione
                imagecomboboxedit.KeyDown += ClearComboOnKey;
                // Typed edits and selections are saved at once through SaveNow, as in the image
                // combo branch.
                imagecomboboxedit.EditValueChanged += SaveNow;
                imagecomboboxedit.Tag = add;

                add.editor = imagecomboboxedit;
                @base = imagecomboboxedit;
            }
            else
            {
                // Controllo combobox editabile
                ComboBoxEdit comboboxedit = new ComboBoxEdit();
                comboboxedit.ToolTip = DaltaraUti.Translate(definition.tooltip, false, false, localizationPrefix);

                // Tooltip in HTML
                comboboxedit.AllowHtmlTextInToolTip = DefaultBoolean.True;

                // Enabled
                comboboxedit.Enabled = definition.enabled;
                // ReadOnly
                comboboxedit.Properties.ReadOnly = definition.readOnly;

                // AllowNullInput
                comboboxedit.Properties.AllowNullInput = (string.IsNullOrWhiteSpace(definition.emptyString)) ? DefaultBoolean.False : DefaultBoolean.True;
                comboboxedit.Properties.NullText = DaltaraUti.Translate(definition.emptyString, false, false, localizationPrefix);

                // Eventi di gestione
                comboboxedit.KeyDown += ClearComboOnKey;
                comboboxedit.EditValueChanged += SaveNow;
                comboboxedit.Tag = add;

                add.editor = comboboxedit;
                @base = comboboxedit;
            }

            // Caricamento dati
            OnPopulateSelectEvent expectedargs = onPopulateSelect ?? onPopulateSelectDefault;
            // Without a member the editor gets no items from the handler or the enum, and no
            // stored value.
            if (member != null)
            {
                // The handler receives the selectName and the editor's Properties and fills its
                // Items; a blank selectName skips it.
                if (expectedargs != null && !string.IsNullOrWhiteSpace(definition.selectName))
                {
                    OnPopulateSelectArgs s = new OnPopulateSelectArgs();
                    s.name = definition.selectName;
                    s.select = @base.Properties;
                    OnPopulateSelectArgs value = s;
                    expectedargs(this, value);
                }

                // The enum fallback runs only when the handler added nothing; e.g. an enum with
                // three values and no handler yields three items whose Value is the enum and whose
                // Description comes from GetEnumDescription.
                if (@base.Properties.Items.Count == 0)
                {
                    if (DaltaraUti.GetMemberType(member).IsEnum)
                    {
                        @base.Properties.Items.Clear();
                        foreach (Enum value2 in Enum.GetValues(DaltaraUti.GetMemberType(member)))
                        {
                            ImageComboBoxItem imagecomboboxitem = new ImageComboBoxItem();
                            imagecomboboxitem.Description = DaltaraUti.GetEnumDescription(value2);
                            imagecomboboxitem.Value = value2;
                            ImageComboBoxItem add2 = imagecomboboxitem;

                            @base.Properties.Items.Add(add2);
                        }
                    }
                }

                // writingValues is raised while the stored value is written into the editor, so change
                // handlers can tell loading from user edits; the previous state is restored
                // even if the assignment throws, which keeps nested loads correct.
                if (DaltaraUti.GetMemberValue(member, instance) != null)
                {
                    bool previousState = this.writingValues;
                    this.writingValues = true;
                    try
                    {
                        if (DaltaraUti.GetMemberType(member).IsEnum)
                        {
                            // Enum values go through GetEnumValue, while any other type is written
                            // as its ToString text, so non-enum editors hold strings.
                            @base.EditValue = DaltaraUti.GetEnumValue((Enum)DaltaraUti.GetMemberValue(member, instance), false);
                        }
                        else
                        {
                            @base.EditValue = DaltaraUti.GetMemberValue(member, instance).ToString();
                        }
                    }
                    finally
                    {
                        this.writingValues = previousState;
                    }
                }
            }

            // The control is registered with unitFactors after its value is set and before the
            // empty item is added.
            add.LoadValue(unitFactors, false);

            // The empty choice is inserted at position 0 with DBNull as its value after the stored
            // value is loaded, so it heads the list.
            if (!string.IsNullOrWhiteSpace(definition.emptyString))
            {
                ImageComboBoxItem imagecomboboxitem2 = new ImageComboBoxItem();
                imagecomboboxitem2.Description = DaltaraUti.Translate(definition.emptyString, false, false, localizationPrefix);
                imagecomboboxitem2.Value = DBNull.Value;
                ImageComboBoxItem cell = imagecomboboxitem2;

                @base.Properties.Items.Insert(0, cell);
            }

            // Posizione
            int j = 0;
            // Same insertion rule as the radio overload: after all entries with an index less than
            // or equal to this one.
            while (j < groupInfo.entries.Count)
            {
                int index = groupInfo.entries[j].index;
                if (definition.index < index)
                    break;
                j = j + 1;
            }

            // Altro
            if ((object)@base != null)
            {
                // Se non c'è una select allora disabilita l'edit a priori
                if (@base.Properties.Items.Count == 0)
                {
                    if (!definition.editEnable)
                    {
                        @base.Enabled = false;
                        if (add.label != null)
                        {
                            add.label.Enabled = false;
                        }
                    }
                }
            }

            // Aggiunta alle liste
            entries.Add(add);
            // As in the radio overload, the flat list gets build order and the group list gets the
            // sorted position found above.
            groupInfo.entries.Insert(j, add);

            return true;
        }
    }
}
