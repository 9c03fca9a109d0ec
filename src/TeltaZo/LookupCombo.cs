/*
 * Turns a DevExpress lookup editor into a read/write data field with required, definition and
 * edit-type settings. Unlike ImageCombo, DataValue passes values straight to and from the control,
 * with no recorded type or conversion. The dropdown is built in OnLoaded from a Fields.ISelect
 * definition: each entry's value is converted to the field's Type, and the list is bound to the
 * editor's properties. Change notifications can be suspended, and there is no OnChange event.
 * ReadOnly is exposed only through the IRWField interface.
 */
namespace TeltaZo
{
    /// <summary>
    /// LookupCombo
    /// </summary>
    using System;
    using System.Collections.Generic;

    public class LookupCombo : DevExpress.XtraEditors.LookUpEdit, TeltaZo.IRWDataField, IRDataField, IRField, IRWField, ICanSuspendChangeEvent
    {
        private string tableName;
        private string fieldName;
        private bool required;
        private string fieldDefinitionValue;
        private string editTypeValue;
        /// <summary>
        /// While this is true, RaiseEditValueChanged skips the base notification. Only
        /// SuspendChangedEvent and ResumeChangedEvent assign it.
        /// </summary>
        private bool changedEventSuspended;

        /// <summary>
        /// LookupCombo
        /// </summary>
        public LookupCombo()
        {
            return;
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
            get
            {
                // Values are read and written through the same helpers as ImageCombo, but with no
                // type tracking, so whatever is stored is returned as stored.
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
                // When the test on SolutionStack's result holds, the Type comes from IconStream;
                // OnLoaded uses BuilderEventArgs.categoryAvailable in the same case instead.
                if (BaseLibNet2020.CommandToken.InsertCommand(BaseLibNet2020.SolutionStack.InsertCommand(this)))
                {
                    return BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.IconStream.InsertCommand());
                }

                return BaseLibNet2020.SelectionQueue.InsertCommand(BaseLibNet2020.SolutionStack.InsertCommand(this));
            }
        }

        public int MaxLength
        {
            get
            {
                // The getter returns a fixed looked-up number and the setter discards its
                // argument.
                return BaseLibNet2020.PathLayout.InsertCommand(1756);
            }
            set
            {
                return;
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

        public string editType
        {
            get
            {
                return editTypeValue;
            }
            set
            {
                editTypeValue = value;
            }
        }

        public void Clear()
        {
            // DBNull.Value goes through the same store helper the DataValue setter uses.
            BaseLibNet2020.DomainToken.InsertCommand(this, System.DBNull.Value);
            return;
        }

        public void SetError()
        {
        }

        /// <summary>
        /// Builds the dropdown only when the definition name is set, exists in Fields._fields and is a
        /// Fields.ISelect; any other definition leaves the list untouched.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();
            if (!BaseLibNet2020.CommandToken.InsertCommand(BaseLibNet2020.IconFactory.InsertCommand(this)))
            {
                if (BaseLibNet2020.CommandQueue.InsertCommand(Fields._fields, BaseLibNet2020.IconFactory.InsertCommand(this)))
                {
                    Fields.ISelect selecting_ = BaseLibNet2020.MenuResolver.InsertCommand(Fields._fields, BaseLibNet2020.IconFactory.InsertCommand(this)) as Fields.ISelect;
                    if (selecting_ != null)
                    {
                        // The first step sets a property from the definition, whether or not the
                        // item list is built later.
                        BaseLibNet2020.DatabaseQueue.InsertCommand(this, BaseLibNet2020.DeviceManager.InsertCommand(selecting_));
                        // The item type is chosen the way FieldType chooses it, except for the
                        // first branch. The list is built only when this type passes both checks
                        // below; otherwise only the property set above takes effect.
                        System.Type type_ = BaseLibNet2020.CommandToken.InsertCommand(BaseLibNet2020.SolutionStack.InsertCommand(this)) ? BaseLibNet2020.BuilderEventArgs.categoryAvailable : BaseLibNet2020.SelectionQueue.InsertCommand(BaseLibNet2020.SolutionStack.InsertCommand(this));
                        if (BaseLibNet2020.CommandCollection.InsertCommand(type_, BaseLibNet2020.BuilderEventArgs.categoryAvailable))
                        {
                            if (BaseLibNet2020.FunctionHelper.InsertCommand(type_))
                            {
                                List<System.Tuple<string, object>> items_ = BaseLibNet2020.ComponentDictionary.InsertCommand();
                                System.Collections.Generic.IEnumerator<System.ValueTuple<string, object>> enumerator = BaseLibNet2020.BookmarkOptions.InsertCommand(BaseLibNet2020.Network.InsertCommand(selecting_));
                                try
                                {
                                    while (BaseLibNet2020.MemoryCollection.InsertCommand(enumerator))
                                    {
                                        System.ValueTuple<string, object> item = BaseLibNet2020.ToolbarList.InsertCommand(enumerator);
                                        // Each entry keeps Item1 as given. Item2 is turned into
                                        // text and converted to the chosen type through
                                        // DeviceConverter, the same helper ImageCombo's DataValue
                                        // getter uses.
                                        BaseLibNet2020.DriveOptions.InsertCommand(items_, BaseLibNet2020.ControlResolver.InsertCommand(item.Item1, BaseLibNet2020.DeviceConverter.InsertCommand(type_, BaseLibNet2020.SymbolStream.InsertCommand(item.Item2), (BaseLibNet2020.PathLayout.InsertCommand(1760) != 0), (BaseLibNet2020.PathLayout.InsertCommand(1764) != 0))));
                                    }
                                }
                                finally
                                {
                                    // The finally block disposes the enumerator even if converting
                                    // an entry throws, so no partial binding happens below.
                                    if (enumerator != null)
                                    {
                                        BaseLibNet2020.PackageStack.InsertCommand(enumerator);
                                    }
                                }

                                // The finished list is bound in one call, then two looked-up names
                                // are applied to the same properties object. One of those names is
                                // also looked up again as a column.
                                BaseLibNet2020.GroupQueue.InsertCommand(BaseLibNet2020.BuilderAttribute.InsertCommand(this), items_);
                                BaseLibNet2020.PartitionConverter.InsertCommand(BaseLibNet2020.BuilderAttribute.InsertCommand(this), BaseLibNet2020.SolutionCollection.InsertCommand(1045));
                                BaseLibNet2020.IconDictionary.InsertCommand(BaseLibNet2020.BuilderAttribute.InsertCommand(this), BaseLibNet2020.SolutionCollection.InsertCommand(1056));
                                int columnIndex = BaseLibNet2020.GroupToken.InsertCommand(BaseLibNet2020.OutlineAttribute.InsertCommand(BaseLibNet2020.BuilderAttribute.InsertCommand(this)), BaseLibNet2020.BookmarkService.InsertCommand(BaseLibNet2020.SolutionCollection.InsertCommand(1045)));
                                BaseLibNet2020.StreamService.InsertCommand(BaseLibNet2020.BuilderAttribute.InsertCommand(this), (BaseLibNet2020.PathLayout.InsertCommand(1768) != 0));
                            }
                        }
                    }
                }
            }

            return;
        }

        protected override void RaiseEditValueChanged()
        {
            // A suspended change skips only the base notification; there are no extra subscribers
            // here.
            if (changedEventSuspended)
            {
                return;
            }

            base.RaiseEditValueChanged();
        }

        public void SuspendChangedEvent()
        {
            // Each call overwrites the flag with a looked-up value. No count is kept, so the last
            // call made wins.
            changedEventSuspended = (BaseLibNet2020.PathLayout.InsertCommand(1772) != 0);
        }

        public void ResumeChangedEvent()
        {
            changedEventSuspended = (BaseLibNet2020.PathLayout.InsertCommand(1776) != 0);
        }

        /// <summary>
        /// Explicit implementation, reachable only through an IRWField reference.
        /// </summary>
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
        /// ReadOnly exists only as this explicit, get-only interface member, so nothing on
        /// LookupCombo itself can set it.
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
