/*
 * Turns a DevExpress image combo box into a read/write data field. It holds the table, field and
 * definition names used for loading and saving, plus a required flag and an edit type. Its value
 * moves through DataValue: the setter may record a runtime Type in valueType, and the getter uses
 * that Type to convert the stored value back, so a write and a later read take matching paths.
 * Items come from an enum, from a list of objects read by reflection through two named members, or
 * from Add calls. Each value change reaches OnChange subscribers after the base notification,
 * unless the suspended flag is set.
 */
namespace TeltaZo
{
    /// <summary>
    /// ImageCombo
    /// </summary>
    using System;
    using System.Collections.Generic;
    using DevExpress.XtraEditors.Controls;

    public class ImageCombo : DevExpress.XtraEditors.ImageComboBoxEdit, TeltaZo.IRWDataField, IRDataField, IRField, IRWField, ICanSuspendChangeEvent, IFieldChangeEvent
    {
        /// <summary>
        /// Type recorded by the DataValue setter and used by its getter to convert the stored value
        /// back. It is null until the first non-null write, and writing null leaves it as the
        /// previous write set it.
        /// </summary>
        private System.Type valueType;
        private string tableName;
        private string fieldName;
        private string fieldDefinitionValue;
        private bool required;
        private string editTypeValue;
        /// <summary>
        /// Backing delegate for the OnChange event. Only the event accessors assign it and only
        /// RaiseEditValueChanged reads it.
        /// </summary>
        private System.EventHandler onChange;
        /// <summary>
        /// While this is true, RaiseEditValueChanged returns at once, so neither the base
        /// notification nor OnChange runs. It starts false, and only SuspendChangedEvent and
        /// ResumeChangedEvent assign it.
        /// </summary>
        private bool changedEventSuspended;

        /// <summary>
        /// ImageCombo
        /// </summary>
        public ImageCombo()
        {
            return;
        }

        /// <summary>
        /// Browsable(false) keeps this out of the designer's property grid. The name comes from a
        /// helper applied to this control on each read, with no caching.
        /// </summary>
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
                // The current value is fetched through the same helper up to three times per read.
                // Conversion is tried only when that value is non-null and valueType passes a
                // check against BuilderEventArgs.categoryAvailable.
                if (((BaseLibNet2020.AspectConverter.InsertCommand(this) != null) && BaseLibNet2020.CommandCollection.InsertCommand(valueType, BaseLibNet2020.BuilderEventArgs.categoryAvailable)))
                {
                    // A further test picks the branch. When it yields null, the value's text form
                    // is converted to valueType through DeviceConverter with two looked-up flags;
                    // otherwise the value goes through MenuHelper.
                    if (BaseLibNet2020.NetworkStack.InsertCommand(BaseLibNet2020.AspectConverter.InsertCommand(this)) == null)
                    {
                        return BaseLibNet2020.DeviceConverter.InsertCommand(valueType, BaseLibNet2020.SymbolStream.InsertCommand(BaseLibNet2020.AspectConverter.InsertCommand(this)), (BaseLibNet2020.PathLayout.InsertCommand(1692) != 0), (BaseLibNet2020.PathLayout.InsertCommand(1696) != 0));
                    }
                    else
                    {
                        return BaseLibNet2020.MenuHelper.InsertCommand(BaseLibNet2020.AspectConverter.InsertCommand(this));
                    }
                }

                // Null values, and values whose recorded type fails the check, come back exactly
                // as the helper returned them.
                return BaseLibNet2020.AspectConverter.InsertCommand(this);
            }
            set
            {
                // The converting path applies only when value is non-null and the Type taken from
                // it passes FunctionHelper's check. The transformed value is stored and that Type
                // is recorded so the getter can convert back.
                if ((value != null) && BaseLibNet2020.FunctionHelper.InsertCommand(BaseLibNet2020.FormInvoker.FreeProject(value)))
                {
                    BaseLibNet2020.DomainToken.InsertCommand(this, BaseLibNet2020.ToolboxProvider.InsertCommand(BaseLibNet2020.MenuHelper.InsertCommand(value), (BaseLibNet2020.PathLayout.InsertCommand(1700) != 0)));
                    valueType = BaseLibNet2020.FormInvoker.FreeProject(value);
                    // Returning here skips the plain store below, so the value is stored only
                    // once.
                    return;
                }

                // A non-null value that fails the check resets valueType to
                // BuilderEventArgs.categoryAvailable, dropping any type recorded by an earlier
                // write. A null value leaves valueType as it was.
                if (value != null)
                {
                    valueType = BaseLibNet2020.BuilderEventArgs.categoryAvailable;
                }

                // Null values and values that skip the converting path reach the control through
                // the same store helper that path uses.
                BaseLibNet2020.DomainToken.InsertCommand(this, value);
            }
        }

        [System.ComponentModel.Description("Tabella o oggetto di riferimento per il caricamento/salvataggio del valore")]
        [System.ComponentModel.Category("TeltaZo")]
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

        [System.ComponentModel.Category("TeltaZo")]
        [System.ComponentModel.Description("Nome del campo o della proprietà nell'oggetto per il caricamento/salvataggio del" +
        " valore")]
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

        /// <summary>
        /// This property reads and writes through helpers on this control, not through
        /// fieldDefinitionValue. The lowercase fieldDefinition property below is the one backed by
        /// that field, and the two are not linked here.
        /// </summary>
        [System.ComponentModel.Description("Riferimento ad una eventuale definizione presente nel file Fields.xml")]
        [System.ComponentModel.Category("TeltaZo")]
        public string FieldDefinition
        {
            get
            {
                return BaseLibNet2020.ImageInvoker.InsertCommand(this);
            }
            set
            {
                BaseLibNet2020.DeploymentService.InsertCommand(this, value);
            }
        }

        [System.ComponentModel.Browsable(false)]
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

        /// <summary>
        /// When the test on StubTree's result for this control holds, the Type comes from
        /// IconStream. Otherwise it is derived from that result itself.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Type FieldType
        {
            get
            {
                if (BaseLibNet2020.CommandToken.InsertCommand(BaseLibNet2020.StubTree.InsertCommand(this)))
                {
                    return BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.IconStream.InsertCommand());
                }

                return BaseLibNet2020.SelectionQueue.InsertCommand(BaseLibNet2020.StubTree.InsertCommand(this));
            }
        }

        /// <summary>
        /// The getter returns a fixed looked-up number and the setter discards its argument, so
        /// assigning MaxLength has no effect.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int MaxLength
        {
            get
            {
                return BaseLibNet2020.PathLayout.InsertCommand(1704);
            }
            set
            {
                return;
            }
        }

        /// <summary>
        /// Both accessors go through the object PaneManager returns for this control rather than a
        /// field here.
        /// </summary>
        [System.ComponentModel.Category("TeltaZo")]
        public bool ReadOnly
        {
            get
            {
                return BaseLibNet2020.AssemblyQueue.InsertCommand(BaseLibNet2020.PaneManager.InsertCommand(this));
            }
            set
            {
                BaseLibNet2020.PluginQueue.InsertCommand(BaseLibNet2020.PaneManager.InsertCommand(this), value);
            }
        }

        [System.ComponentModel.Category("TeltaZo")]
        [System.ComponentModel.Description("Indica se un valore è richiesto ai fini di una eventuale validazione")]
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

        [System.ComponentModel.Browsable(false)]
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

        /// <summary>
        /// Stores DBNull.Value through the same helper the DataValue setter uses, but bypasses the
        /// setter, so valueType is left unchanged.
        /// </summary>
        public void Clear()
        {
            BaseLibNet2020.DomainToken.InsertCommand(this, System.DBNull.Value);
            return;
        }

        public void SetError()
        {
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
        }

        /// <summary>
        /// The base notification runs before OnChange subscribers. The handler is copied to a local
        /// first, so the null check and the call use the same delegate even if a subscriber is
        /// removed in between.
        /// </summary>
        protected override void RaiseEditValueChanged()
        {
            if (changedEventSuspended)
            {
                return;
            }

            base.RaiseEditValueChanged();
            System.EventHandler handler = onChange;
            if (handler == null)
            {
                return;
            }

            BaseLibNet2020.ProcessDesigner.InsertCommand(handler, this, System.EventArgs.Empty);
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

        public void SuspendChangedEvent()
        {
            // No counter is kept. Suspend and Resume each overwrite the flag with a looked-up
            // value, so the last call made decides whether change events run.
            changedEventSuspended = (BaseLibNet2020.PathLayout.InsertCommand(1708) != 0);
        }

        public void ResumeChangedEvent()
        {
            changedEventSuspended = (BaseLibNet2020.PathLayout.InsertCommand(1712) != 0);
        }

        /// <summary>
        /// Popola la combo con gli elementi di un enumerativo
        /// </summary>
        public void Populate<T>() where T : System.Enum
        {
            // The list overload runs this same call only when clearBefore is true; here it runs on
            // every call, before any enum value is added.
            BaseLibNet2020.VectorService.InsertCommand(BaseLibNet2020.AddinList.InsertCommand(BaseLibNet2020.PaneManager.InsertCommand(this)));
            // The enumerator is built by helpers from T's runtime Type, so it is non-generic, and
            // MenuHelper turns each element into a System.Enum.
            System.Collections.IEnumerator enumerator = BaseLibNet2020.StubInvoker.InsertCommand(BaseLibNet2020.ReferenceLoader.InsertCommand(BaseLibNet2020.NetworkCollection.InsertCommand(typeof(T).TypeHandle)));
            try
            {
                while (BaseLibNet2020.MemoryCollection.InsertCommand(enumerator))
                {
                    System.Enum currValue = BaseLibNet2020.MenuHelper.InsertCommand(BaseLibNet2020.CommandHelper.InsertCommand(enumerator));
                    // Each enum value gets a new item. Its description comes from the value, and
                    // its stored value comes from ToolboxProvider with a looked-up flag, the same
                    // helper the DataValue setter uses with its own flag.
                    DevExpress.XtraEditors.Controls.ImageComboBoxItem cItem = BaseLibNet2020.ComponentSettings.InsertCommand();
                    BaseLibNet2020.ServerSettings.InsertCommand(cItem, BaseLibNet2020.IconConverter.InsertCommand(currValue));
                    BaseLibNet2020.PageManager.InsertCommand(cItem, BaseLibNet2020.ToolboxProvider.InsertCommand(currValue, (BaseLibNet2020.PathLayout.InsertCommand(1716) != 0)));
                    BaseLibNet2020.PaneScope.InsertCommand(BaseLibNet2020.AddinList.InsertCommand(BaseLibNet2020.PaneManager.InsertCommand(this)), cItem);
                }
            }
            finally
            {
                // The enumerator is disposed only when the helper yields an IDisposable. Because
                // this is a finally block, disposal also happens when adding an item throws.
                System.IDisposable disposable = BaseLibNet2020.Connection.InsertCommand(enumerator);
                if (disposable != null)
                {
                    BaseLibNet2020.PackageStack.InsertCommand(disposable);
                }
            }
        }

        /// <summary>
        /// clearBefore defaults to true. With false, the new items are added after the existing
        /// ones without running the first step.
        /// </summary>
        public void Populate<T>(System.Collections.Generic.IEnumerable<T> list, string idFieldName, string nameFieldName, bool clearBefore = true) where T : class
        {
            if (clearBefore)
            {
                BaseLibNet2020.VectorService.InsertCommand(BaseLibNet2020.AddinList.InsertCommand(BaseLibNet2020.PaneManager.InsertCommand(this)));
            }

            // A null list is not an error: the method returns after the optional first step and
            // adds nothing.
            if (list == null)
            {
                return;
            }

            System.Type itemType = BaseLibNet2020.NetworkCollection.InsertCommand(typeof(T).TypeHandle);
            // Both members are looked up by name with looked-up binding flags before any item is
            // read. A name that fails the check therefore throws before anything is added, though
            // after the clearBefore step has run.
            System.Reflection.MemberInfo idMember = BaseLibNet2020.EmulatorContext.InsertCommand(itemType, idFieldName, ((System.Reflection.BindingFlags)(BaseLibNet2020.PathLayout.InsertCommand(1720))));
            if (BaseLibNet2020.DriveInfo.InsertCommand(idMember, BaseLibNet2020.ControlCollection.categoryAvailable))
            {
                // The message is built from two looked-up strings around the offending name. The
                // name member below fails with the same format.
                throw BaseLibNet2020.StubType.InsertCommand(BaseLibNet2020.ViewConverter.InsertCommand(BaseLibNet2020.SolutionCollection.InsertCommand(1011), idFieldName, BaseLibNet2020.SolutionCollection.InsertCommand(1024)));
            }

            System.Reflection.MemberInfo nameMember = BaseLibNet2020.EmulatorContext.InsertCommand(itemType, nameFieldName, ((System.Reflection.BindingFlags)(BaseLibNet2020.PathLayout.InsertCommand(1724))));
            if (BaseLibNet2020.DriveInfo.InsertCommand(nameMember, BaseLibNet2020.ControlCollection.categoryAvailable))
            {
                throw BaseLibNet2020.StubType.InsertCommand(BaseLibNet2020.ViewConverter.InsertCommand(BaseLibNet2020.SolutionCollection.InsertCommand(1011), nameFieldName, BaseLibNet2020.SolutionCollection.InsertCommand(1024)));
            }

            // Elements are added in the list's enumeration order. Each element's id and name
            // members are read through Icon.InsertCommand.
            System.Collections.Generic.IEnumerator<T> enumerator = list.GetEnumerator();
            try
            {
                while (BaseLibNet2020.MemoryCollection.InsertCommand(enumerator))
                {
                    T obj = enumerator.Current;
                    DevExpress.XtraEditors.Controls.ImageComboBoxItem newItem = BaseLibNet2020.ComponentSettings.InsertCommand();
                    object nameValue = BaseLibNet2020.Icon.InsertCommand(nameMember, obj);
                    string description;
                    // A null name value does not throw; the item gets AspectInfo.categoryAvailable
                    // as its description instead.
                    if (nameValue == null)
                    {
                        description = BaseLibNet2020.AspectInfo.categoryAvailable;
                    }
                    else
                    {
                        description = BaseLibNet2020.SymbolStream.InsertCommand(nameValue);
                    }

                    BaseLibNet2020.ServerSettings.InsertCommand(newItem, description);
                    // The id value is stored as Icon returns it, with no conversion, unlike the
                    // enum overload.
                    BaseLibNet2020.PageManager.InsertCommand(newItem, BaseLibNet2020.Icon.InsertCommand(idMember, obj));
                    BaseLibNet2020.PaneScope.InsertCommand(BaseLibNet2020.AddinList.InsertCommand(BaseLibNet2020.PaneManager.InsertCommand(this)), newItem);
                }
            }
            finally
            {
                // The finally block disposes the enumerator even when reading a member throws.
                if (enumerator != null)
                {
                    BaseLibNet2020.PackageStack.InsertCommand(enumerator);
                }
            }
        }

        /// <summary>
        /// Two string arguments bind to this overload rather than the object one. It passes the
        /// work to a helper instead of building the item here.
        /// </summary>
        public void Add(string text, string value)
        {
            BaseLibNet2020.WindowInvoker.InsertCommand(this, text, value);
        }

        public void Add(string text, object value)
        {
            // Builds an item with text as its description and value stored as given, then adds it
            // to the same collection the Populate overloads fill.
            DevExpress.XtraEditors.Controls.ImageComboBoxItem newItem = BaseLibNet2020.ComponentSettings.InsertCommand();
            BaseLibNet2020.ServerSettings.InsertCommand(newItem, text);
            BaseLibNet2020.PageManager.InsertCommand(newItem, value);
            BaseLibNet2020.PaneScope.InsertCommand(BaseLibNet2020.AddinList.InsertCommand(BaseLibNet2020.PaneManager.InsertCommand(this)), newItem);
        }

        /// <summary>
        /// Explicit implementation: Enabled is reachable only through an IRWField reference, and
        /// both accessors go through helpers on this control.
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
    }
}
