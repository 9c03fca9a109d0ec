/*
 * Declares the attribute classes that describe how a member of a bound object is laid out as a
 * field: its kind, label and editor sizes, row breaks, group and tab placement, and per-kind
 * settings such as number ranges, string length, select names and check or radio options. It also
 * declares the event argument classes and the part of AutoFieldsControl that reacts after a field
 * changes. RaiseChanged fires onChange, then onChangeField, then either rebuilds the panel through
 * BuildFields or checks visibility, and finally reapplies enabled and read-only state through
 * RefreshEnabled. These methods share the entries list, tabsByName, boundObject, unitFactors and
 * the handler delegate fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;

namespace TeltaZo
{
    public partial class AutoFieldsControl : PanelControl, ISupportInitialize
    {
        #region Definitions
        /// <summary>
        /// Carries the state handed to an init handler. The three hash sets start empty, so a
        /// handler can add names to them at once, while the dictionaries and vAttributeKeys start
        /// null until something assigns them.
        /// </summary>
        public class OnInitArgs : EventArgs
        {
            public object obj;
            public string prefix;
            public bool ignoreMainClass;
            public Dictionary<object, double> vScale;
            public Dictionary<string, DataDefinitionAttribute> vFields;
            public Dictionary<string, ClassDefinitionAttribute> vClasses;
            public HashSet<string> vAccept = new HashSet<string>();
            public HashSet<string> vReject = new HashSet<string>();
            public HashSet<string> vAcceptClasses = new HashSet<string>();
            public List<string> vAttributeKeys;
        }
        public class OnButtonClickArgs : EventArgs
        {
            public string name;
        }
        /// <summary>
        /// Gives a handler the field name together with its combo box repository item.
        /// </summary>
        public class OnPopulateSelectArgs : EventArgs
        {
            public string name;
            public RepositoryItemComboBox select;
        }
        public class OnDefaultValueArgs : EventArgs
        {
            public string name;
            public object value;
        }
        public class OnChangeFieldArgs : EventArgs
        {
            public string fieldName;
            /// <summary>
            /// The text after the last dot, so "a.b.c" gives "c" and a name without a dot is
            /// returned whole. A null fieldName throws here.
            /// </summary>
            public string shortFieldName { get { return fieldName.Split('.').Last(); } }
            public MemberInfo fi;
            /// <summary>
            /// RaiseChanged reads this after the handlers return: true makes it rebuild the whole
            /// panel, and false leaves it on the visibility path.
            /// </summary>
            public bool reset;
        }

        /// <summary>
        /// Marks a class, property or field as a class start (FieldType.ClassStart). The base
        /// constructor gets zero label, edit and column sizes and separator size 0, so spacing for
        /// this kind comes from the separator flag and not from separatorSize.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class ClassDefinitionAttribute : DataDefinitionAttribute, ICloneable<ClassDefinitionAttribute>
        {
            public int size;
            public bool separator;
            public bool useAsNamePrefix;
            /// <summary>
            /// Kept apart from the base class's private flag, which this class cannot reach, so the
            /// override below reads its own copy. The base constructor still receives beginRow as
            /// well.
            /// </summary>
            bool _beginRow;

            public ClassDefinitionAttribute(string name = null, string groupLabel = null, int size = 0, bool visible = true, int index = 0, bool beginRow = false, bool separator = false, bool enabled = true, bool useAsNamePrefix = true, int order = Int32.MaxValue) :
                base(FieldType.ClassStart, 0, 0, 0, null, null, visible, index, beginRow: beginRow, separatorSize:0, enabled: enabled, groupLabel: groupLabel, order: order)
            {
                // name, size, separator and useAsNamePrefix have no base constructor parameter, so
                // only this body sets them.
                this.name = name;
                this.visible = visible;
                this.size = size;
                this.index = index;
                this._beginRow = beginRow;
                this.separator = separator;
                this.enabled = enabled;
                this.groupLabel = groupLabel;
                this.useAsNamePrefix = useAsNamePrefix;
                this.groupLabel = groupLabel;
                this.order = order;
            }

            /// <summary>
            /// True when a row start was asked for or the separator flag is on. For example,
            /// beginRow false with separator true still reports true, so a separated class section
            /// always opens a new row.
            /// </summary>
            public override bool beginRow
            {
                get
                {
                    if (!_beginRow)
                        return separator;
                    return true;
                }
                set
                {
                    _beginRow = value;
                }
            }

            /// <summary>
            /// Starts from a default instance (ClassStart, visible, enabled, order Int32.MaxValue)
            /// and passes both objects to Indexer&lt;ClassDefinitionAttribute&gt;.copy. The clone
            /// holds only what that copy transfers onto those defaults.
            /// </summary>
            public ClassDefinitionAttribute Clone()
            {
                var r = new ClassDefinitionAttribute();
                Indexer<ClassDefinitionAttribute>.copy(this, r);
                return r;
            }
        }

        /// <summary>
        /// Base of every per-kind attribute. The parameterless form gives type Auto, visible and
        /// enabled true, and order Int32.MaxValue.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class DataDefinitionAttribute : Attribute
        {
            public string name;
            public string label;
            public string tooltip;
            public FieldType type;
            /// <summary>
            /// scale, labelAlignment, readOnly, tabName, tabLabel, leftOffsetSize and the flags
            /// without constructor parameters keep these initial values unless they are set by name
            /// in the attribute usage.
            /// </summary>
            public double scale = 1;
            public int labelSize = 1;
            /// <summary>
            /// Field initializers run before the constructor body, which assigns editSize and
            /// groupIndex again from its parameters. The effective defaults are therefore the
            /// constructor's: editSize 1 and groupIndex 1, not 2 and 0.
            /// </summary>
            public int editSize = 2;
            public int columnSize = 1;
            public bool visible;
            public int index = 0;
            public StringAlignment labelAlignment = StringAlignment.Near;
            bool _beginRow;
            public int separatorSize;
            public bool enabled;
            public bool readOnly = false;
            public string groupLabel = null;
            public string tabName = null;
            public string tabLabel = null;
            public int groupIndex = 0;
            public int leftOffsetSize = 0;
            public bool noPrefixName;
            public int tabIndex;
            public bool isDummy;
            public bool hasButton;
            public int order;
            public bool hideOnMultiple;
            public bool resetAfterChange;
            public DataDefinitionAttribute(FieldType type = FieldType.Auto, int labelSize = 1, int editSize = 1, int columnSize = 1, string label = null,
                                      string tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true,
                                      string groupLabel = null, int groupIndex = 1, bool noPrefixName = false, int order = Int32.MaxValue, bool hideOnMultiple = false, bool resetAfterChange = false)
            {
                this.type = type;
                this.label = label;
                this.tooltip = tooltip;
                this.visible = visible;
                this.index = index;
                this._beginRow = beginRow;
                this.separatorSize = separatorSize;
                this.enabled = enabled;
                this.groupLabel = groupLabel;
                this.groupIndex = groupIndex;
                this.labelSize = labelSize;
                this.editSize = editSize;
                this.columnSize = columnSize;
                this.noPrefixName = noPrefixName;
                this.order = order;
                this.hideOnMultiple = hideOnMultiple;
                this.resetAfterChange = resetAfterChange;
            }

            /// <summary>
            /// Chains to the all-defaults constructor first, so only name differs from a bare
            /// attribute.
            /// </summary>
            public DataDefinitionAttribute(string name)
                : this()
            {
                this.name = name;
            }

            /// <summary>
            /// A virtual flag fixed at false for this class and every subclass shown here.
            /// </summary>
            public virtual bool requiresField
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// True when a row start was asked for or a separator is requested. For example,
            /// separatorSize 5 with beginRow false gives true, so a separator always starts a new
            /// row.
            /// </summary>
            public virtual bool beginRow
            {
                get 
                { 
                    if (!_beginRow)
                        return separatorSize > 0;
                    return true;
                }
                set
                {
                    _beginRow = value;
                }
            }
        }

        /// <summary>
        /// A String field. maxLength defaults to 0, and isMemo has no constructor parameter, so it
        /// is set only by name in the usage.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class StringDefinitionAttribute : DataDefinitionAttribute
        {
            public int maxLength;
            public bool isMemo;
            /// <summary>
            /// Null until rows is assigned, which lets the getter tell an explicit row count apart
            /// from the defaults.
            /// </summary>
            int? _rows;

            public StringDefinitionAttribute(int labelSize = 1, int editSize = 1, int columnSize = 1, string label = null,
                                      string tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true,
                                      string groupLabel = null, int groupIndex = 1, int maxLength = 0, bool noPrefixName = false, int order = Int32.MaxValue)
                : base(FieldType.String, 
                      labelSize, editSize, columnSize, label, tooltip, visible, index, beginRow, separatorSize, enabled, 
                      groupLabel, groupIndex, noPrefixName: noPrefixName, order: order)
            {
                this.maxLength = maxLength;
            }

            /// <summary>
            /// Chains to the all-defaults constructor, then sets only the name and the prefix flag.
            /// </summary>
            public StringDefinitionAttribute(string name, bool noPrefixName = false) : this()
            {
                this.name = name;
                this.noPrefixName = noPrefixName;
            }

            /// <summary>
            /// An explicit value wins. Otherwise a single-line field gives 1 and a memo gives 3, so
            /// setting isMemo alone yields a three-row editor.
            /// </summary>
            public int rows
            {
                get 
                {
                    if (_rows.HasValue)
                        return _rows.Value;
                    if (!isMemo)
                        return 1;
                    return 3;
                }
                set
                {
                    _rows = value;
                }
            }
        }

        /// <summary>
        /// A Color field with only the shared base settings and no extra options.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class ColorDefinitionAttribute : DataDefinitionAttribute
        {
            public ColorDefinitionAttribute(int labelSize = 1, int editSize = 1, int columnSize = 1, string label = null,
                                      string tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true,
                                      string groupLabel = null, int groupIndex = 1, bool noPrefixName = false, int order = Int32.MaxValue)
                : base(FieldType.Color, labelSize, editSize, columnSize, label, tooltip, visible, index, beginRow, separatorSize, enabled,
                      groupLabel, groupIndex, noPrefixName: noPrefixName, order: order)
            {
            }

            public ColorDefinitionAttribute(string name, bool noPrefixName = false)
                : this()
            {
                this.name = name;
                this.noPrefixName = noPrefixName;
            }
        }

        /// <summary>
        /// A Number field. The base receives a fixed column size of 2. min and max default to NaN
        /// and decimals to Int32.MaxValue, while minIsOpen and maxIsOpen have no constructor
        /// parameter.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class NumberDefinitionAttribute : DataDefinitionAttribute, IScaleAttribute
        {
            public double min;
            public double max;
            public bool minIsOpen = false;
            public bool maxIsOpen = false;
            public object _unitType;
            public int decimals;
            public string measureUnit;
            /// <summary>
            /// When measureUnit passes hasValue, each character is prefixed with a space: "m2"
            /// gives " m 2", leading space included. Otherwise measureUnit is returned unchanged.
            /// </summary>
            public string measureUnitInline
            {
                get
                {
                    if (!measureUnit.hasValue())
                        return measureUnit;
                    var r = String.Empty;
                    foreach (var l in measureUnit)
                        r = r + " " + l.ToString();
                    return r;
                }
            }
            public ShowUnitTarget unitTarget;
            public string fieldNameDefault;
            public StringAlignment alignment = StringAlignment.Far;
            public NumberDefinitionAttribute(int labelSize = 1, int editSize = 1, int columnSize = 1, double min = Double.NaN, double max = Double.NaN, int decimals = Int32.MaxValue,
                                      string label = null, string tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true,
                                      string groupLabel = null, object unitType = null, int groupIndex = 1, bool noPrefixName = false, int order = Int32.MaxValue, bool hideOnMultiple = false)
                : base(FieldType.Number, labelSize, editSize, 2, label, tooltip, visible, index, beginRow, separatorSize, enabled,
                      groupLabel, groupIndex, noPrefixName: noPrefixName, order: order, hideOnMultiple: hideOnMultiple)
            {
                this.min = min;
                this.max = max;
                this.decimals = decimals;
                this._unitType = unitType;
            }

            /// <summary>
            /// Chains to the all-defaults constructor, so min and max stay NaN, then sets the name
            /// and the prefix flag.
            /// </summary>
            public NumberDefinitionAttribute(string name, bool noPrefixName = false)
                : this()
            {
                this.name = name;
                this.noPrefixName = noPrefixName;
            }

            /// <summary>
            /// A property view over the public _unitType field. Both names read and write the same
            /// storage, which the constructor fills from its unitType argument.
            /// </summary>
            public object unitType { get { return _unitType; } set { _unitType = value; } }
        }

        /// <summary>
        /// A CustomControl field. cc and attributes have no constructor parameter and start null.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class CustomControlDefinitionAttribute : DataDefinitionAttribute
        {
            public AutoFieldsControl.CustomControlDefinition cc;
            public Dictionary<string, string> attributes;
            public StringAlignment alignment = StringAlignment.Far;

            public CustomControlDefinitionAttribute(int labelSize = 1, int editSize = 1, int columnSize = 1, 
                                      string label = null, string tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true,
                                      string groupLabel = null, int groupIndex = 1, bool noPrefixName = false, int order = Int32.MaxValue)
                : base(FieldType.CustomControl, labelSize, editSize, columnSize, label, tooltip, visible, index, beginRow, separatorSize, enabled,
                      groupLabel, groupIndex, noPrefixName: noPrefixName, order: order)
            {
            }

            public CustomControlDefinitionAttribute(string name, bool noPrefixName = false)
                : this()
            {
                this.name = name;
                this.noPrefixName = noPrefixName;
            }

        }

        /// <summary>
        /// A Select field. Unlike the other kinds, its main constructor takes name directly, so the
        /// name can be given in the same call as selectName and emptyString.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class SelectDefinitionAttribute : DataDefinitionAttribute
        {
            public string selectName;
            public string emptyString;
            public bool editEnable;

            public SelectDefinitionAttribute(string selectName = null, int labelSize = 1, int editSize = 1, int columnSize = 1, string label = null,
                                      string tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true,
                                      string groupLabel = null, int groupIndex = 1, string emptyString = null, bool noPrefixName = false, string name = null, int order = Int32.MaxValue, bool hideOnMultiple = false)
                : base(FieldType.Select, labelSize, editSize, columnSize, label, tooltip, visible, index, beginRow, separatorSize, enabled,
                      groupLabel, groupIndex, noPrefixName: noPrefixName, order: order, hideOnMultiple: hideOnMultiple)
            {
                this.name = name;
                this.selectName = selectName;
                this.emptyString = emptyString;
            }
        }

        /// <summary>
        /// A Check field. The base gets a fixed column size of 2, and resetAfterChange is passed
        /// through to the base.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class CheckDefinitionAttribute : DataDefinitionAttribute
        {
            public bool textOnTheRight;
            public bool nativeLabel;
            public StringAlignment alignment = StringAlignment.Far;

            public CheckDefinitionAttribute(int labelSize = 1, int editSize = 1, string label = null,
                                      string tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true,
                                      string groupLabel = null, int groupIndex = 1, int order = Int32.MaxValue, bool resetAfterChange = false)
                : base(FieldType.Check, labelSize, editSize, 2, label, tooltip, visible, index, beginRow, separatorSize, enabled, 
                      groupLabel, groupIndex, order: order, resetAfterChange: resetAfterChange)
            {
            }

            public CheckDefinitionAttribute(string name) : this()
            {
                this.name = name;
            }
        }

        /// <summary>
        /// A Radio field with a fixed column size of 2 in the base. group is an integer with no
        /// constructor parameter.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class RadioDefinitionAttribute : DataDefinitionAttribute
        {
            public StringAlignment alignment = StringAlignment.Far;
            public int group;
            public bool textOnTheRight;
            public bool nativeLabel;

            public RadioDefinitionAttribute(int labelSize = 1, int editSize = 1, string label = null,
                                      string tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true,
                                      string groupLabel = null, int groupIndex = 1, int order = Int32.MaxValue)
                : base(FieldType.Radio, labelSize, editSize, 2, label, tooltip, visible, index, beginRow, separatorSize, enabled, 
                      groupLabel, groupIndex, order: order)
            {
            }

            public RadioDefinitionAttribute(string name) : this()
            {
                this.name = name;
            }
        }

        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public partial class CaptionDefinitionAttribute : DataDefinitionAttribute
        {
            public StringAlignment alignment = StringAlignment.Far;
            public bool mini;
            public bool bold;
            public double fontScale = 0;
        }
        #endregion

        #region FormSet
        /// <summary>
        /// Runs in a fixed order: the general change event, then the field event, then a rebuild or
        /// a visibility check, then the enabled refresh. The field event receives the full name and
        /// the member.
        /// </summary>
        public void RaiseChanged(string name, MemberInfo fi)
        {
            // Fires before the field handler and carries no field details, only EventArgs.Empty.
            onChange?.Invoke(this, EventArgs.Empty);
            if (onChangeField != null)
            {
                var a = new OnChangeFieldArgs
                {
                    fieldName = name,
                    fi = fi
                };
                onChangeField(this, a);
                // A handler that sets reset makes the panel rebuild from the same bound object and
                // unit factors. This replaces the visibility check, because a rebuild already
                // applies visibility.
                if (a.reset)
                    this.BuildFields(this.boundObject, this.unitFactors);
                else
                    UpdateVisibility();
            }
            else
                UpdateVisibility();
            // Runs on every path, including after a rebuild, so the enabled and read-only state
            // chosen by OnEnabled handlers lands on the editors that exist now.
            RefreshEnabled();
        }

        /// <summary>
        /// Builds the panel again when an OnVisible handler is attached, so the fields it now hides
        /// or shows leave or join the layout; without one no field's visibility can have changed.
        /// </summary>
        private void UpdateVisibility()
        {
            if (onVisible != null)
                this.BuildFields(this.boundObject, this.unitFactors);
        }

        /// <summary>
        /// Backed by the onChangeField delegate field. Combine and Remove on null work, so subscribing first
        /// and unsubscribing an unknown handler both succeed.
        /// </summary>
        public event OnChangeFieldEvent OnChangeField
        {
            add { onChangeField = (OnChangeFieldEvent)Delegate.Combine(onChangeField, value); }
            remove { onChangeField = (OnChangeFieldEvent)Delegate.Remove(onChangeField, value); }
        }

        /// <summary>
        /// Uses the same null-tolerant Combine and Remove pattern over onChange, which RaiseChanged
        /// invokes before the field handler.
        /// </summary>
        public event EventHandler OnChange
        {
            add { onChange = (EventHandler)Delegate.Combine(onChange, value); }
            remove { onChange = (EventHandler)Delegate.Remove(onChange, value); }
        }

        #region Enable
        /// <summary>
        /// Applies the enabled state to the tab page of that name first, then to the field's editor
        /// and its label. Setting Enabled is skipped when it already matches, so no redundant change
        /// events are raised.
        /// </summary>
        public void Enable(string fieldname, bool enable)
        {
            // A field name can also name a tab page. Both the page and any matching field entry
            // are handled in the same call.
            if(tabsByName.ContainsKey(fieldname))
            {
                var amq = tabsByName[fieldname];
                // A registered tab without a page is skipped, and the field search still runs.
                if(amq.page != null)
                    if (amq.page.Enabled != enable)
                        amq.page.Enabled = enable;
            }
            // A linear scan by exact, case-sensitive name, so its cost grows with the number of
            // entries.
            foreach (var q in entries)
            {
                if (q.name == fieldname)
                {
                    // The break ends the whole search, so only the first entry in entries that holds
                    // this field is handled. An entry with no main editor, or one already in the
                    // wanted state, stops the search without touching later entries.
                    if (q.editor == null || q.editor.Enabled == enable)
                        break;
                    q.editor.Enabled = enable;
                    if (q.label == null)
                        break;
                    q.label.Enabled = enable;
                    return;
                }
            }
            return;
        }
        #endregion

        #region Focus
        /// <summary>
        /// Focuses the editor of the first entry in entries that holds the field. An unknown name, or a
        /// matching entry with no main editor, does nothing.
        /// </summary>
        public void Focus(string fieldname)
        {
            foreach (var q in entries)
            {
                if (q.name == fieldname)
                {
                    if (q.editor != null)
                    {
                        // Control.Focus returns whether focus was taken. The result is dropped, so
                        // a failure goes unreported.
                        var _= q.editor.Focus();
                        return;
                    }
                    return;
                }
            }
            return;
        }
        #endregion

        #region RefreshEnabled
        /// <summary>
        /// For each entry with an editor, reads the current Enabled and ReadOnly values, lets
        /// OnEnabled handlers adjust them, and writes them back. With no handler the same values
        /// are written back unchanged. Entries without an editor are not touched.
        /// </summary>
        private void RefreshEnabled()
        {
            foreach (var t in entries.Where(x => x.editor != null))
            {
                var enabled = t.editor.Enabled;
                var readOnly = t.editor.Properties.ReadOnly;
                RaiseEnabled(t.instance, t.member, t.name, ref enabled, ref readOnly);
                // The label follows the editor's final enabled state, so a disabled editor never
                // sits beside an enabled label.
                if(t.label != null)
                    t.label.Enabled = enabled;
                t.editor.Enabled = enabled;
                t.editor.Properties.ReadOnly = readOnly;
            }
        }
        #endregion
        #endregion

        #region Event
        /// <summary>
        /// With no handler the ref values stay as they are. Otherwise the args start with the
        /// current values, so a handler can change just one of them. Every handler in the multicast
        /// list sees the same args object, so the last one to write a value wins.
        /// </summary>
        private void RaiseEnabled(object info, MemberInfo def, string fieldname, ref bool enabled, ref bool readOnly)
        {
            if (onEnabled == null)
                return;
            OnEnabledArgs eventArgs = new OnEnabledArgs {o = info, fi = def, name = fieldname, enabled = enabled, readOnly = readOnly };
            onEnabled(this, eventArgs);
            enabled = eventArgs.enabled;
            readOnly = eventArgs.readOnly;
        }

        /// <summary>
        /// Its handler set also decides whether UpdateVisibility rebuilds the panel after a change.
        /// With none attached, no rebuild happens for visibility.
        /// </summary>
        public event OnVisibleEvent OnVisible
        {
            add { onVisible = (OnVisibleEvent)Delegate.Combine(onVisible, value); }
            remove { onVisible = (OnVisibleEvent)Delegate.Remove(onVisible, value); }
        }

        /// <summary>
        /// Handlers attached here are called by RaiseEnabled once per editor on every
        /// RefreshEnabled pass.
        /// </summary>
        public event OnEnabledEvent OnEnabled
        {
            add { onEnabled = (OnEnabledEvent)Delegate.Combine(onEnabled, value); }
            remove { onEnabled = (OnEnabledEvent)Delegate.Remove(onEnabled, value); }
        }
        #endregion
    }
}
