using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace TeltaZo {
    /// <summary>
    /// Implementazione della classe RadioButton.
    /// </summary>
    public class RadioButton : CheckEdit, IRWDataField, IRDataField, IRField, IRWField, ICanSuspendChangeEvent, IFieldChangeEvent {
        #region attributi

        string _TableName;
        string _FieldName;
        string _Value;
        bool _Required;
        string _FieldDefinition;
        string _RadioGroup;

        /// <summary>
        /// Re-entrancy guard, set while this button is changing its own or a sibling's value.
        /// </summary>
        bool _isInterno;
        bool _suspendChange;
        #endregion

        #region costruttori
        /// <summary>
        /// Creazione radio button
        /// </summary>
        public RadioButton() : base() {
            // The check edit is drawn as a radio button, and grouping is handled by RadioGroup
            // instead of by the container.
            this.Properties.CheckBoxOptions.Style = CheckBoxStyle.RadioButton;
        }
        #endregion

        #region IRDataField Members
        /// <summary>
        /// Restituisce i valori della proprietà NOMECONTROLLO dell'oggetto specifico
        /// associato al campo del database corrente.
        /// </summary>
        public string ControlName {
            get => this.Name;
        }

        /// <summary>
        /// Restituisce i valori del campo TABELLA dell'oggetto specifico
        /// associato al campo del database corrente.
        /// </summary>
        public string TableName {
            get => this._TableName;
            set => this._TableName = value;
        }

        /// <summary>
        /// Restituisce i valori del campo NOMECAMPO dell'oggetto specifico
        /// associato al campo del database corrente.
        /// </summary>
        public string FieldName {
            get => this._FieldName;
            set => this._FieldName = value;
        }

        /// <summary>
        /// Tipo di dato del campo associato al controllo.
        /// </summary>
        public Type FieldType {
            get => typeof(string);
        }

        /// <summary>
        /// Lunghezza massima del campo.
        /// </summary>
        public int MaxLength {
            // The length is always reported as 0, and assignments are ignored.
            get => 0;
            set {
            }
        }

        /// <summary>
        /// Valore associato alla radioButton.
        /// </summary>
        [DefaultValue(null)]
        public string Value {
            get => this._Value;
            set => this._Value = value;
        }

        /// <summary>
        /// Il campo ha una richiesta obbligatoria nel valore da inserire.
        /// </summary>
        public bool Required {
            get => this._Required;
            set => this._Required = value;
        }

        /// <summary>
        /// Descrizione del campo usata da PostONE nel caso di richiesta obbligatoria.
        /// </summary>
        public string FieldDefinition {
            get => this._FieldDefinition;
            set => this._FieldDefinition = value;
        }

        /// <summary>
        /// Gruppo di selezione per la radioButton.
        /// </summary>
        [DefaultValue(null)]
        public string RadioGroup {
            get => this._RadioGroup;
            set => this._RadioGroup = value;
        }

        /// <summary>
        /// Metodo per azzerare il valore del controllo.
        /// </summary>
        public void Clear() {
            // Clearing only unchecks this button, and its siblings keep their state.
            this.EditValue = false;
        }

        /// <summary>
        /// Imposta il messaggio di errore legato al controllo.
        /// </summary>
        public void SetError() {
        }
        #endregion

        #region overrides
        /// <summary>
        /// Override del metodo caricamento dell'oggetto
        /// </summary>
        protected override void OnLoaded() {

            base.OnLoaded();
            // The field description is filled in only when FieldName is set and has an entry in
            // the field table.
            if (!string.IsNullOrEmpty(this.FieldName)) {
                if (Fields._fields.ContainsKey(this.FieldName)) {
                    Fields.IDefinition fi = Fields._fields[this.FieldName];
                    if (fi != null) {
                        this.FieldDefinition = fi.tooltip;
                    }
                }
            }
        }

        /// <summary>
        /// Override del metodo: Imposta il campo Modificato a True.
        /// </summary>
        protected override void RaiseModified() {
            // While changes are suspended, no modified notification is raised.
            if (this._suspendChange)
                return;
            base.RaiseModified();
        }

        /// <summary>
        /// Override del metodo: Apertura evento OnChange
        /// </summary>
        protected override void RaiseEditValueChanged() {
            // While changes are suspended, neither the base event nor OnChange fires.
            if (this._suspendChange)
                return;

            base.RaiseEditValueChanged();
            // The handler is copied to a local so an unsubscribe between the null check and the
            // call cannot cause a null call.
            EventHandler onChange = this.OnChange;
            if (onChange == null)
                return;

            onChange(this, EventArgs.Empty);
        }

        /// <summary>
        /// Evento OnChange
        /// </summary>
        public event EventHandler OnChange;

        /// <summary>
        /// Blocca la gestione dell'evento di Change
        /// </summary>
        public void SuspendChangedEvent() {
            this._suspendChange = true;
        }

        /// <summary>
        /// Riattiva la gestione dell'evento di Change
        /// </summary>
        public void ResumeChangedEvent() {
            this._suspendChange = false;
        }
        /// <summary>
        /// Override del metodo: Cambia il valore di Checked quando viene modificato il valore del campo.
        /// </summary>
        protected override void OnEditValueChanged() {
            // In the designer, no sibling search is done.
            if (this.DesignMode) {
                base.OnEditValueChanged();
                return;
            }

            // Setting a sibling's EditValue re-enters this method on that sibling. The flag stops
            // the recursion there.
            if (!this._isInterno) {
                this._isInterno = true;
                try {
                    // Unchecking never affects other buttons.
                    if (!Convert.ToBoolean(this.EditValue)) {
                        this.Checked = false;
                        base.OnEditValueChanged();
                        return;
                    }

                    // Siblings are found across the whole form, not just the parent container. The
                    // match is by RadioGroup string equality, so buttons with a null group form
                    // one group together.
                    Form form = this.FindForm();
                    if (form != null) {
                        foreach (RadioButton rb in ControlUti.EnumControls<RadioButton>(form, true)) {
                            if (!ReferenceEquals(rb, this)) {
                                if (rb.RadioGroup == this.RadioGroup) {
                                    if (rb.Checked) {
                                        // The sibling's suspend state is saved and restored, so it
                                        // is unchecked silently without raising Modified or
                                        // OnChange.
                                        bool b = rb._suspendChange;
                                        rb._suspendChange = true;
                                        try {
                                            rb._isInterno = true;
                                            rb.EditValue = false;
                                        }
                                        finally {
                                            rb._isInterno = false;
                                            rb._suspendChange = b;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                finally {
                    // The guard is always cleared, even when a sibling throws.
                    _isInterno = false;
                }
            }

            base.OnEditValueChanged();
        }
        #endregion

        #region IRWDataField Members
        /// <summary>
        /// Restituisce o imposta il valore che il record contiene per il campo corrente.
        /// </summary>
        public System.Object DataValue {
            // Returns the Value of the first checked button in this group anywhere on the form. It
            // returns null when there is no form or no button in the group is checked.
            get {
                Form form = this.FindForm();
                if (form == null) return null;
                foreach (RadioButton rb in ControlUti.EnumControls<RadioButton>(form, true)) {
                    if (rb.RadioGroup == this.RadioGroup) {
                        if (rb.Checked) {
                            return rb.Value;
                        }
                    }
                }
                return null;
            }
            set {
                // A button without a Value ignores assignments, so it cannot be checked by data.
                if (this.Value == null) return;
                // Loading data must not raise change events or mark the record modified. The
                // caller's suspend state is saved and restored afterwards.
                bool b = this._suspendChange;
                this._suspendChange = true;
                try {
                    // The incoming value is compared as a string. A null result unchecks the
                    // button, and a match checks it.
                    string uniqueValue = Convert.ChangeType(value, typeof(string)) as string;
                    if (uniqueValue == null) this.Checked = false;
                    else this.Checked = uniqueValue == this.Value;
                }
                finally {
                    this._suspendChange = b;
                }
            }
        }

        /// <summary>
        /// Restituisce o imposta un valore che indica se il controllo è attivo.
        /// </summary>
        bool IRWField.Enabled {
            get => this.Enabled;
            set => this.Enabled = value;
        }

        /// <summary>
        /// Restituisce un valore che indica se il controllo è in stato di sola lettura.
        /// </summary>
        bool IRWField.ReadOnly {
            get => this.Properties.ReadOnly;
        }

        #endregion



    }
}
