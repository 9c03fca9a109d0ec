/*
 * A DevExpress CheckEdit that exposes the same data-binding interfaces as the other editors, with
 * DataValue mapped to EditValue and the table and field names stored as plain values. On load, a
 * named field definition from Fields._fields is checked, resolved and applied through the same
 * calls as ButtonEdit. It adds an OnChange event that is raised after the base edit-value-changed
 * event. The _chSusp flag blocks RaiseModified and RaiseEditValueChanged, and with them OnChange.
 * Clear sets the value to false, and IRWField.ReadOnly is computed by ProcessService.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

using DevExpress.XtraEditors.ViewInfo;

namespace TeltaZo
{
    public class CheckEdit : DevExpress.XtraEditors.CheckEdit, IRWDataField, ICanSuspendChangeEvent, IFieldChangeEvent
    {
        private string _tableName;
        private string _fieldName;
        private bool _required;
        private string _fieldDefinition;
        /// <summary>
        /// Invocation list for the OnChange event, kept in a field by the custom accessors below.
        /// </summary>
        private EventHandler _onChange;
        private bool _chSusp;

        public CheckEdit()
        {
        }
        public string ControlName { get { return this.Name; } }
        public object DataValue
        {
            get { return this.EditValue; }
            set { this.EditValue = value; }
        }
        [Category("TeltaZo")]
        [Description("Tabella o oggetto di riferimento per il caricamento/salvataggio del valore")]
        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }
        [Description("Nome del campo o della proprietà nell'oggetto per il caricamento/salvataggio del valore")]
        [Category("TeltaZo")]
        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }
        [Category("TeltaZo")]
        [Description("Riferimento ad una eventuale definizione presente nel file Fields.xml")]
        public string FieldDefinition
        {
            // Shares its backing field with fieldDefinition; this one is shown in the designer
            // with a category and description, and the lowercase one is hidden.
            get { return this.fieldDefinition; }
            set { this.fieldDefinition = value; }
        }
        [Browsable(false)]
        public System.Type FieldType { get { return BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.ViewToken.InsertCommand()); } }
        [Browsable(false)]
        public int MaxLength
        {
            get { return BaseLibNet2020.PathLayout.GetInt32(908); }
            // The assigned value is ignored, and the getter always returns the table value at
            // offset 908.
            set { ; }
        }
        public bool Required
        {
            get { return _required; }
            set { _required = value; }
        }
		[Browsable(false)]
        public string fieldDefinition
        {
            get { return _fieldDefinition; }
            set { _fieldDefinition = value; }
        }

        public void Clear()
        {
            // Clear sets false rather than null or DBNull.
            this.EditValue = false;
        }
        public void SetError()
        {
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
			if (!string.IsNullOrEmpty(this.fieldDefinition))
			{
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
        protected override void RaiseModified()
        {
            // A suspended control also drops the Modified notification, not just the value-changed
            // event.
            if (_chSusp) return;
            base.RaiseModified();
        }
        protected override void RaiseEditValueChanged()
        {
            if (_chSusp) return;
            base.RaiseEditValueChanged();
            // Copying the delegate to a local first means a handler removed between the null test
            // and the call can't leave a null to invoke.
            EventHandler ev = _onChange;
            if (ev != null)
            {
                ev(this, EventArgs.Empty);
            }
        }
        public event EventHandler OnChange
        {
            // Delegate.Combine appends the handler, and Remove drops its last occurrence, leaving
            // null once the list is empty; the null test in RaiseEditValueChanged covers that.
            add { _onChange = (EventHandler)System.Delegate.Combine(_onChange, value); }
            remove { _onChange = (EventHandler)System.Delegate.Remove(_onChange, value); }
        }
        public void SuspendChangedEvent()
        {
            _chSusp = true;
        }
        public void ResumeChangedEvent()
        {
            _chSusp = false;
        }
        
        #region Implementazione IRWField
        bool IRWField.Enabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }
        bool IRWField.ReadOnly
        {
            get { return BaseLibNet2020.ProcessService.InsertCommand(this); }
        }
		#endregion
	}
}
