/*
 * Turns a DevExpress memo editor into a read/write text field that also implements INumericField.
 * DataValue passes values straight to and from the control. MaxLength is forwarded to the editor's
 * properties object, unlike the combo fields where it is fixed. On load, a definition found in
 * Fields._fields sets one property. The numeric members return fixed answers. Each value change
 * reaches OnChange subscribers after the base notification, unless it is suspended.
 */
namespace TeltaZo
{
    /// <summary>
    /// MemoEdit
    /// </summary>
    using System;

    public class MemoEdit : DevExpress.XtraEditors.MemoEdit, TeltaZo.IRWDataField, IRDataField, IRField, IRWField, ICanSuspendChangeEvent, INumericField, IFieldChangeEvent
    {
        private string tableName;
        private string fieldName;
        private bool required;
        /// <summary>
        /// Plain flag with no effect in this class; it only stores what NoScale is given.
        /// </summary>
        private bool noScale;
        private string fieldDefinitionValue;
        private bool changedEventSuspended;
        /// <summary>
        /// Backing delegate for OnChange. Only the event accessors assign it and only
        /// RaiseEditValueChanged reads it.
        /// </summary>
        private System.EventHandler onChange;

        /// <summary>
        /// MemoEdit
        /// </summary>
        public MemoEdit()
        {
            return;
        }

        [System.ComponentModel.Browsable(false)]
        public string ControlName
        {
            get
            {
                return BaseLibNet2020.MenuItemType.InsertCommand(this);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public object DataValue
        {
            get
            {
                // Both accessors pass straight through the shared helpers, with no conversion, so
                // a stored value is returned as stored.
                return BaseLibNet2020.AspectConverter.InsertCommand(this);
            }
            set
            {
                BaseLibNet2020.DomainToken.InsertCommand(this, value);
            }
        }

        public string TableName
        {
            get
            {
                return tableName;
            }
            set
            {
                tableName = value;
            }
        }

        public string FieldName
        {
            get
            {
                return fieldName;
            }
            set
            {
                fieldName = value;
            }
        }

        public System.Type FieldType
        {
            get
            {
                // FieldType is the same fixed Type on every read, built from AssistantToken,
                // whatever the content.
                return BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.AssistantToken.InsertCommand());
            }
        }

        public int MaxLength
        {
            get
            {
                // Both accessors go through the object ResourceEditor returns for this control, so
                // the limit lives there and not in a field here.
                return BaseLibNet2020.ImageSettings.InsertCommand(BaseLibNet2020.ResourceEditor.FreeProject(this));
            }
            set
            {
                BaseLibNet2020.MenuItemSet.InsertCommand(BaseLibNet2020.ResourceEditor.FreeProject(this), value);
            }
        }

        public bool Required
        {
            get
            {
                return required;
            }
            set
            {
                required = value;
            }
        }

        /// <summary>
        /// DefaultValue(false) lets the designer skip serializing NoScale when it is false, which
        /// matches the field's initial value.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool NoScale
        {
            get
            {
                return noScale;
            }
            set
            {
                noScale = value;
            }
        }

        public string fieldDefinition
        {
            get
            {
                return fieldDefinitionValue;
            }
            set
            {
                fieldDefinitionValue = value;
            }
        }

        public void Clear()
        {
            // Stores DBNull.Value, not an empty string, through the same helper DataValue writes
            // through.
            BaseLibNet2020.DomainToken.InsertCommand(this, System.DBNull.Value);
            return;
        }

        public void SetError()
        {
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            // Only a non-empty definition name that exists in Fields._fields and resolves to a
            // non-null definition sets the property; any other name is skipped without error.
            if (!BaseLibNet2020.CommandToken.InsertCommand(BaseLibNet2020.MemoryDesigner.InsertCommand(this)))
            {
                if (BaseLibNet2020.CommandQueue.InsertCommand(Fields._fields, BaseLibNet2020.MemoryDesigner.InsertCommand(this)))
                {
                    Fields.IDefinition fDef_ = BaseLibNet2020.MenuResolver.InsertCommand(Fields._fields, BaseLibNet2020.MemoryDesigner.InsertCommand(this));
                    if (fDef_ != null)
                    {
                        BaseLibNet2020.DatabaseQueue.InsertCommand(this, BaseLibNet2020.DeviceManager.InsertCommand(fDef_));
                    }
                }
            }

            return;
        }

        [System.ComponentModel.Browsable(false)]
        public string unit
        {
            get
            {
                // A memo field reports no unit, so callers that read it must allow null.
                return null;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int decimalsCount
        {
            get
            {
                // The decimal count is a fixed value derived from Defs.Null, whatever the content.
                return BaseLibNet2020.PathDesigner.InsertCommand(Defs.Null);
            }
        }

        protected override void RaiseEditValueChanged()
        {
            if (changedEventSuspended)
            {
                return;
            }

            base.RaiseEditValueChanged();
            // The handler is copied to a local, so the null check and the call use the same
            // delegate even if a subscriber is removed in between.
            System.EventHandler handler = onChange;
            if (handler == null)
            {
                return;
            }

            BaseLibNet2020.ProcessDesigner.InsertCommand(handler, this, System.EventArgs.Empty);
        }

        public void SuspendChangedEvent()
        {
            // Each call overwrites the flag with a looked-up value. No count is kept, so the last
            // call made decides whether change events run.
            changedEventSuspended = (BaseLibNet2020.PathLayout.InsertCommand(1780) != 0);
        }

        public void ResumeChangedEvent()
        {
            changedEventSuspended = (BaseLibNet2020.PathLayout.InsertCommand(1784) != 0);
        }

        public event System.EventHandler OnChange
        {
            add
            {
                // The add accessor rebuilds onChange from its current value and the new handler
                // through helpers; remove does the same with a different helper.
                onChange = BaseLibNet2020.ReferenceSettings.InsertCommand(BaseLibNet2020.GroupDesigner.InsertCommand(onChange, value));
            }
            remove
            {
                onChange = BaseLibNet2020.ReferenceSettings.InsertCommand(BaseLibNet2020.ToolbarSerializer.InsertCommand(onChange, value));
            }
        }

        bool IRWField.Enabled
        {
            get
            {
                return BaseLibNet2020.PathManager.InsertCommand(this);
            }
            set
            {
                BaseLibNet2020.XmlFileResolver.InsertCommand(this, value);
            }
        }

        /// <summary>
        /// ReadOnly exists only as this explicit, get-only interface member and is read through a
        /// helper on this control.
        /// </summary>
        bool IRWField.ReadOnly
        {
            get
            {
                return BaseLibNet2020.ProcessService.InsertCommand(this);
            }
        }
    }
}
