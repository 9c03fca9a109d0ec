/*
 * Turns a DevExpress label into a read-only data field. It takes values written through DataValue
 * and shows their text, and it never hands a value back, since DataValue has no getter. Clear and
 * a null value both store an empty string through the same helper, so the two are
 * indistinguishable afterwards. ReadOnly returns a fixed looked-up result. When the control is
 * created, a field definition found in Fields._fields may supply its texts.
 */
namespace TeltaZo
{
    /// <summary>
    /// Label
    /// </summary>
    using System;

    public class LabelControl : DevExpress.XtraEditors.LabelControl, TeltaZo.IRDataField, IRField
    {
        private string tableName;
        private string fieldName;
        private string fieldDefinitionValue;

        public LabelControl()
        {
            // The constructor sets the auto-size mode and vertical alignment from looked-up values
            // cast to LabelAutoSizeMode and VertAlignment, so every instance starts with the same
            // layout.
            BaseLibNet2020.ConnectionResolver.FreeProject(this, ((DevExpress.XtraEditors.LabelAutoSizeMode)(BaseLibNet2020.PathLayout.InsertCommand(1748))));
            BaseLibNet2020.DeviceSettings.InsertCommand(BaseLibNet2020.FunctionContext.InsertCommand(BaseLibNet2020.PackageToken.FreeProject(this)), ((DevExpress.Utils.VertAlignment)(BaseLibNet2020.PathLayout.InsertCommand(1752))));
        }

        public string ControlName
        {
            get
            {
                return BaseLibNet2020.MenuItemType.InsertCommand(this);
            }
        }

        public object DataValue
        {
            set
            {
                // Write-only: null becomes string.Empty, and any other value is converted to text
                // by SymbolStream before being stored.
                BaseLibNet2020.PathInfo.InsertCommand(this, ((value != null) ? BaseLibNet2020.SymbolStream.InsertCommand(value) : string.Empty));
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
                return BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.AssistantToken.InsertCommand());
            }
        }

        public bool ReadOnly
        {
            get
            {
                // There is no setter, and the getter returns a fixed looked-up result that no
                // state on this control can change.
                return BaseLibNet2020.PathLayout.InsertCommand(1728) != 0;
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
            // Stores the same empty string that DataValue stores for null.
            BaseLibNet2020.PathInfo.InsertCommand(this, string.Empty);
        }

        public void SetError()
        {
            return;
        }

        /// <summary>
        /// When the control is created, a non-empty field definition name that exists in Fields._fields
        /// supplies the label's text and a second text property; an unknown name is skipped
        /// silently.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The definition key comes from ActionEventArgs for this control. It is read three
            // times: once for the emptiness test, once for the presence check in Fields._fields,
            // and once for the lookup.
            if (!BaseLibNet2020.CommandToken.InsertCommand(BaseLibNet2020.ActionEventArgs.InsertCommand(this)))
            {
                if (BaseLibNet2020.CommandQueue.InsertCommand(Fields._fields, BaseLibNet2020.ActionEventArgs.InsertCommand(this)))
                {
                    Fields.IDefinition fDef_ = BaseLibNet2020.MenuResolver.InsertCommand(Fields._fields, BaseLibNet2020.ActionEventArgs.InsertCommand(this));
                    if (fDef_ != null)
                    {
                        // Both texts run through DiskSet with their own pair of looked-up flags
                        // and the AspectInfo fallback, starting from different parts of the
                        // definition.
                        BaseLibNet2020.PathInfo.InsertCommand(this, BaseLibNet2020.DiskSet.InsertCommand(BaseLibNet2020.PageContext.InsertCommand(fDef_), (BaseLibNet2020.PathLayout.InsertCommand(1732) != 0), (BaseLibNet2020.PathLayout.InsertCommand(1736) != 0), BaseLibNet2020.AspectInfo.categoryAvailable));
                        BaseLibNet2020.DatabaseQueue.InsertCommand(this, BaseLibNet2020.DiskSet.InsertCommand(BaseLibNet2020.DeviceManager.InsertCommand(fDef_), (BaseLibNet2020.PathLayout.InsertCommand(1740) != 0), (BaseLibNet2020.PathLayout.InsertCommand(1744) != 0), BaseLibNet2020.AspectInfo.categoryAvailable));
                    }
                }
            }

            return;
        }
    }
}
