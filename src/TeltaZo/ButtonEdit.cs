/*
 * A DevExpress ButtonEdit that exposes the form's data-binding interfaces. DataValue maps to
 * EditValue, MaxLength and ReadOnly map to Properties, and the table, field, required, no-scale
 * and definition settings are plain stored values. When fieldDefinition is set, it is checked
 * against Fields._fields through CommandQueue and resolved through MenuResolver. On load, the
 * resolved definition is passed through DeviceManager and the result goes with this control to
 * DatabaseQueue. The unit and decimalsCount getters read their values from a numeric definition.
 * SuspendChangedEvent sets _chSusp, which stops RaiseEditValueChanged until ResumeChangedEvent
 * clears it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Drawing;

namespace TeltaZo
{
    public class ButtonEdit : DevExpress.XtraEditors.ButtonEdit, IRWDataField, ICanSuspendChangeEvent, INumericField
    {
        private string _tableName;
        private string _fieldName;
        private bool _required;
        private bool _noScale;
        private string _fieldDefinition;
        /// <summary>
        /// Set by SuspendChangedEvent and cleared by ResumeChangedEvent; while it is true, no
        /// edit-value-changed event is raised.
        /// </summary>
        private bool _chSusp;

        public ButtonEdit()
        {
        }
        [Browsable(false)]
        public string ControlName { get { return this.Name; } }
        [Browsable(false)]
        public object DataValue
        {
            get { return this.EditValue; }
            set { this.EditValue = value; }
        }
        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }
        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }
        public System.Type FieldType { get { return BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.AssistantToken.InsertCommand()); } }
        public int MaxLength
        {
            get { return this.Properties.MaxLength; }
            set { this.Properties.MaxLength = value; }
        }
        public bool ReadOnly
        {
            get { return this.Properties.ReadOnly; }
            set { this.Properties.ReadOnly = value; }
        }
        public bool Required
        {
            get { return _required; }
            set { _required = value; }
        }
        [DefaultValue(false)]
        public bool NoScale
        {
            get { return _noScale; }
            set { _noScale = value; }
        }
        public string fieldDefinition
        {
            get { return _fieldDefinition; }
            set { _fieldDefinition = value; }
        }

        public void Clear()
        {
            // Clear stores DBNull.Value rather than null, so bound data reads back as a database
            // null.
            this.EditValue = System.DBNull.Value;
        }
        public void SetError()
        {
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
			if (!string.IsNullOrEmpty(this.fieldDefinition))
			{
				// Existence is checked before resolving, and the resolved definition is still
				// null-checked before use.
				if (BaseLibNet2020.CommandQueue.InsertCommand(Fields._fields, this.fieldDefinition))
				{
					Fields.IDefinition definition = BaseLibNet2020.MenuResolver.InsertCommand(Fields._fields, this.fieldDefinition);
                    if (definition != null)
					{
						BaseLibNet2020.DatabaseQueue.InsertCommand(this, BaseLibNet2020.DeviceManager.InsertCommand(definition));
					}
				}
			}
        }
        
        [Browsable(false)]
        public string unit
        {
            get
            {
                // Returns null in three cases: no definition name, a name not in Fields._fields,
                // or NoScale set.
                if (string.IsNullOrEmpty(this.fieldDefinition) || !BaseLibNet2020.CommandQueue.InsertCommand(Fields._fields, this.fieldDefinition) || this.NoScale)
                {
                    return null;
                }
                // The as cast gives null for definitions that are not numeric, and those also
                // yield a null unit.
                Fields.INumeric definition = BaseLibNet2020.MenuResolver.InsertCommand(Fields._fields, this.fieldDefinition) as Fields.INumeric;
                if (definition == null)
                {
                    return null;
                }
                else
                {
                    return BaseLibNet2020.ImageLoader.InsertCommand(definition);
                }
            }
        }
        [Browsable(false)]
        public int decimalsCount
        {
			get
            {
                // NoScale is checked first, so it wins even when a valid numeric definition
                // exists.
                if (this.NoScale)
                {
                    return BaseLibNet2020.PathDesigner.InsertCommand(Defs.Null);
                }
                
				if (string.IsNullOrEmpty(this.fieldDefinition) || !BaseLibNet2020.CommandQueue.InsertCommand(Fields._fields, this.fieldDefinition))
				{
					// There are two different fallbacks: a missing or unknown definition gives the
					// table value at 896, while NoScale or a non-numeric definition gives
					// PathDesigner's value for Defs.Null.
					return BaseLibNet2020.PathLayout.GetInt32(896);
				}
                
				Fields.INumeric definition = BaseLibNet2020.MenuResolver.InsertCommand(Fields._fields, this.fieldDefinition) as Fields.INumeric;
                if (definition == null)
                {
                    return BaseLibNet2020.PathDesigner.InsertCommand(Defs.Null);
                }
				else
				{
                    return BaseLibNet2020.RegistrySet.InsertCommand(definition);
				}
            }
        }

        protected override void RaiseEditValueChanged()
        {
            // While suspended, EditValue still changes, but the event is dropped; resuming doesn't
            // replay it.
            if (_chSusp) return;
            base.RaiseEditValueChanged();
        }
        public void SuspendChangedEvent()
        {
            _chSusp = true;
        }
        public void ResumeChangedEvent()
        {
            _chSusp = false;
        }

        /// <summary>
        /// The explicit IRWField.Enabled forwards to Control.Enabled in both directions.
        /// </summary>
        bool IRWField.Enabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }		
    }
}
