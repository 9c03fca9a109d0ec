/*
 * A font picker that plugs into the program's data-field interfaces: DataValue reads and writes
 * EditValue, the field reports a string type, and MaxLength maps to the editor's own limit. After
 * loading, it looks up its FieldName in Fields._fields to keep a text form of the field
 * definition. Edit-value change notifications can be switched off and back on around bulk updates.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms; 

namespace TeltaZo
{
    public class FontEdit : DevExpress.XtraEditors.FontEdit, IRWDataField, ICanSuspendChangeEvent
    {
        private string   _TableName;
        private string   _FieldName;
        private bool     _Required;
        private string   _fieldDefinition;
        public FontEdit()
        {
        }

        #region IRWDataField interface

        public string ControlName
        {
            get { return Name; }
        }
        /// <summary>
        /// Passes straight through to EditValue, so loading data into the field raises the same
        /// change handling as a user edit unless changes are suspended.
        /// </summary>
        public object DataValue
        {
            get
            {
                return EditValue;
            }
            set
            {
                EditValue = value;
            }
        }
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }
        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }
        /// <summary>
        /// Reported as string whatever value EditValue holds.
        /// </summary>
        public Type FieldType
        {
            get { return typeof(string); }
        }
        public int MaxLength
        {
            get { return Properties.MaxLength; }
            set { Properties.MaxLength = value; }
        }
        public bool Required
        {
            get { return _Required; }
            set { _Required = value; }
        }
        public string fieldDefinition
        {
            get { return _fieldDefinition; }
            set { _fieldDefinition = value; }
        }

        /// <summary>
        /// Clears to DBNull.Value rather than null, so empty reads back as a database null.
        /// </summary>
        public void Clear()
        {
            EditValue = DBNull.Value;
        }
        public void SetError()
        {        }
        #endregion
        #region TextEdit overrides

        protected override void OnLoaded()
        {
            base.OnLoaded();
            // fieldDefinition changes only when FieldName is set, found in Fields._fields and mapped to
            // a non-null entry. Otherwise it keeps its previous value.
            if (!string.IsNullOrEmpty(this.FieldName))
            {
                if (Fields._fields.ContainsKey(this.FieldName))
                {
                     Fields.IDefinition fd = Fields._fields[this.FieldName];
                     if (fd != null)
                        this.fieldDefinition = fd.ToString();
                }
            }
        }

        /// <summary>
        /// A plain flag, not a count: one ResumeChangedEvent undoes any number of
        /// SuspendChangedEvent calls.
        /// </summary>
        bool changeSuspended = false;
        protected override void RaiseEditValueChanged() 
        {
            // Changes made while suspended are dropped and not raised after resuming.
            if (changeSuspended == true) return; 
                base.RaiseEditValueChanged();
        }
        public void SuspendChangedEvent()
        { 
            changeSuspended = true;
        }
        public void ResumeChangedEvent()
        {
            changeSuspended = false;
        }
        /// <summary>
        /// Explicit implementations, so these members are reachable only through an IRWField
        /// reference.
        /// </summary>
        bool IRWField.Enabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }
        bool IRWField.ReadOnly
        {
            // Reads the editor's read-only setting. This interface member offers no setter here.
            get { return Properties.ReadOnly; }
        }

        #endregion
    }
}
