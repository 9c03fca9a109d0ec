/*
 * Wraps the DevExpress spin and text editors as data-bound fields: each carries binding metadata
 * (TableName, FieldName, FieldDefinition, Required) and exposes its EditValue as DataValue. On
 * load, the fieldDefinition key is looked up in the shared Fields._fields dictionary. That lookup
 * supplies a tooltip, plus min/max bounds for the spin editor. The unit and decimalsCount getters
 * resolve display scale from NoScale, local settings and the same definition. Change notification
 * is gated by _changeSuspended, which Suspend/Resume toggle and RaiseEditValueChanged checks
 * before raising the base event and OnChange.
 */
namespace TeltaZo {
	using System.Linq;
	using System.ComponentModel;
	using System;
	public class SpinEdit : DevExpress.XtraEditors.SpinEdit, IRWDataField, IRDataField, IRField, IRWField, ICanSuspendChangeEvent, IFieldChangeEvent, INumericField {
		public SpinEdit ():base() {
			
		}
		public string ControlName {
			get {
				return this.Name;
			}
		}
		
		[Browsable(false)]
		public object DataValue {
			get {
				return this.EditValue;
			}
			set {
				this.EditValue = value;
			}
		}
		private string _daltaraTable;
		
		[Category("TeltaZo"), Description("Tabella o oggetto di riferimento per il caricamento/salvataggio del valore")]
		public string TableName {
			get {
				return this._daltaraTable;
			}
			set {
				this._daltaraTable = value;
			}
		}
		private string _daltaraField;
		
		[Description("Nome del campo o della proprietà nell'oggetto per il caricamento/salvataggio del valore"), Category("TeltaZo")]
		public string FieldName {
			get {
				return this._daltaraField;
			}
			set {
				this._daltaraField = value;
			}
		}
		
		[Description("Riferimento ad una eventuale definizione presente nel file Fields.xml"), Category("TeltaZo")]
		public string FieldDefinition {
			get {
				return this.fieldDefinition;
			}
			set {
				this.fieldDefinition = value;
			}
		}
		private string _daltaraDefinition;
		
		public string fieldDefinition {
			get {
				return this._daltaraDefinition;
			}
			set {
				this._daltaraDefinition = value;
			}
		}
		private bool _required;
		
		[Category("TeltaZo"), Description("Indica se un valore è richiesto ai fini di una eventuale validazione")]
		public bool Required {
			get {
				return this._required;
			}
			set {
				this._required = value;
			}
		}
		
		[Browsable(false)]
		public System.Type FieldType {
			get {
				return typeof(string);
			}
		}
		
		[Browsable(false)]
		public int MaxLength {
			get {
				return this.Properties.MaxLength;
			}
			set {
				this.Properties.MaxLength = value;
			}
		}
		
		public void Clear() {
			// Clearing stores DBNull.Value rather than null, so DataValue reads back as DBNull
			// after Clear.
			this.EditValue = System.DBNull.Value;
		}
		
		public void SetError() {
			
		}
		private bool _noScale;
		
		[DefaultValue(false)]
		public bool NoScale {
			get {
				return this._noScale;
			}
			set {
				this._noScale = value;
			}
		}
		
		protected override void OnLoaded() {
			base.OnLoaded();
			// A missing key, or an entry that is not a Fields.INumeric, leaves both tooltip and
			// bounds unchanged.
			if (!string.IsNullOrEmpty(this.fieldDefinition)) {
				if (Fields._fields.ContainsKey(this.fieldDefinition)) {
					Fields.INumeric child = Fields._fields[this.fieldDefinition] as Fields.INumeric;
					if (child != null) {
						this.ToolTip = child.tooltip;
						// Bounds are applied only when min and max differ: min 5, max 5 skips
						// both, while min 0, max 100 sets both. Two NaN values compare unequal, so
						// the block runs but each NaN check below skips its bound.
						if (child.min != child.max) {
							// Any edit-value change raised while bounds are assigned reaches
							// neither the base event nor OnChange; the flag is cleared afterwards
							// without checking its earlier state.
							this._changeSuspended = true;
							if (!double.IsNaN(child.min)) {
								// The explicit double-to-decimal cast throws OverflowException for
								// a bound outside decimal's range.
								this.Properties.MinValue = (decimal)child.min;
							}
							if (!double.IsNaN(child.max)) {
								this.Properties.MaxValue = (decimal)child.max;
							}
							this._changeSuspended = false;
						}
					}
				}
			}
		}
		
		public void SuspendChangedEvent() {
			this._changeSuspended = true;
		}
		
		public void ResumeChangedEvent() {
			this._changeSuspended = false;
		}
		private bool _changeSuspended = false;
		
		/// <summary>
		/// While _changeSuspended is true both the base EditValueChanged event and OnChange are
		/// skipped. Suspend and Resume only set it, so they do not nest: one Resume re-enables
		/// events after any number of Suspends.
		/// </summary>
		protected override void RaiseEditValueChanged() {
			if (this._changeSuspended) {
				return;
			}
			base.RaiseEditValueChanged();
			// OnChange listeners run after the base EditValueChanged event and receive
			// EventArgs.Empty.
			if (this._onChange != null) {
				this._onChange(this, System.EventArgs.Empty);
			}
		}
		private System.EventHandler _onChange;
		
		/// <summary>
		/// Handlers are combined into and removed from _onChange by hand; removing a handler that
		/// was never added leaves the list unchanged.
		/// </summary>
		public event System.EventHandler OnChange {
			add {
				this._onChange = (System.EventHandler)System.Delegate.Combine(this._onChange, value);
			}
			remove {
				this._onChange = (System.EventHandler)System.Delegate.Remove(this._onChange, value);
			}
		}
		private string _unit;
		
		[Browsable(true), DefaultValue(null)]
		public string Unit {
			get {
				return this._unit;
			}
			set {
				this._unit = value;
			}
		}
		private int _decimals;
		
		[Browsable(true), DefaultValue(0)]
		public int Decimals {
			get {
				return this._decimals;
			}
			set {
				this._decimals = value;
			}
		}
		
		[Browsable(false)]
		public string unit {
			get {
				if (this.NoScale) {
					return null;
				}
				if (!string.IsNullOrEmpty(this.Unit)) {
					return this.Unit;
				}
				if (string.IsNullOrEmpty(this.fieldDefinition) || !Fields._fields.ContainsKey(this.fieldDefinition)) {
					return null;
				}
				Fields.INumeric child = Fields._fields[this.fieldDefinition] as Fields.INumeric;
				if (child == null) {
					return null;
				}
				return child.unit;
			}
			set {
				this.Unit = value;
			}
		}
		
		[Browsable(false)]
		public int decimalsCount {
			get {
				if (string.IsNullOrEmpty(this.unit)) {
					return Defs.Null;
				}
				if (!Defs.IsNull(this.Decimals)) {
					return this.Decimals;
				}
				if (string.IsNullOrEmpty(this.fieldDefinition) || !Fields._fields.ContainsKey(this.fieldDefinition)) {
					return 0;
				}
				Fields.INumeric child = Fields._fields[this.fieldDefinition] as Fields.INumeric;
				if (child == null) {
					return Defs.Null;
				}
				return child.decimals;
			}
			set {
				this.Decimals = value;
			}
		}
		
        #region IRWField
		bool IRWField.Enabled {
			get {
				return this.Enabled;
			}
			set {
				this.Enabled = value;
			}
		}
		
		bool IRWField.ReadOnly {
			// IRWField sees only a getter, and read-only state comes from Properties.ReadOnly, not
			// from the control itself.
			get {
				return this.Properties.ReadOnly;
			}
		}
        #endregion
	}
	/// <summary>
	/// Text counterpart of SpinEdit, with the same binding properties and change gate but no
	/// min/max bounds and no local Unit or Decimals override.
	/// </summary>
	public class TextEdit : DevExpress.XtraEditors.TextEdit, IRWDataField, IRDataField, IRField, IRWField, ICanSuspendChangeEvent, INumericField, IFieldChangeEvent {
		public TextEdit ():base() {
			
		}
		
		[Browsable(false)]
		public string ControlName {
			get {
				return this.Name;
			}
		}
		
		[Browsable(false)]
		public object DataValue {
			get {
				return this.EditValue;
			}
			set {
				this.EditValue = value;
			}
		}
		private string _daltaraTable;
		
		[Category("TeltaZo"), Description("Tabella o oggetto di riferimento per il caricamento/salvataggio del valore")]
		public string TableName {
			get {
				return this._daltaraTable;
			}
			set {
				this._daltaraTable = value;
			}
		}
		private string _daltaraField;
		
		[Category("TeltaZo"), Description("Nome del campo o della proprietà nell'oggetto per il caricamento/salvataggio del valore")]
		public string FieldName {
			get {
				return this._daltaraField;
			}
			set {
				this._daltaraField = value;
			}
		}
		
		[Category("TeltaZo"), Description("Riferimento ad una eventuale definizione presente nel file Fields.xml")]
		public string FieldDefinition {
			get {
				return this.fieldDefinition;
			}
			set {
				this.fieldDefinition = value;
			}
		}
		
		[Browsable(false)]
		public System.Type FieldType {
			get {
				return typeof(string);
			}
		}
		
		[Category("TeltaZo"), Description("Lunghezza massima della stringa")]
		public int MaxLength {
			get {
				return this.Properties.MaxLength;
			}
			set {
				this.Properties.MaxLength = value;
			}
		}
		private bool _required;
		
		[Category("TeltaZo"), Description("Indica se un valore è richiesto ai fini di una eventuale validazione")]
		public bool Required {
			get {
				return this._required;
			}
			set {
				this._required = value;
			}
		}
		private bool _noScale;
		
		[Category("TeltaZo"), DefaultValue(false)]
		public bool NoScale {
			get {
				return this._noScale;
			}
			set {
				this._noScale = value;
			}
		}
		private string _daltaraDefinition;
		
		[Browsable(false)]
		public string fieldDefinition {
			get {
				return this._daltaraDefinition;
			}
			set {
				this._daltaraDefinition = value;
			}
		}
		
		public void Clear() {
			this.EditValue = System.DBNull.Value;
		}
		
		public void SetError() {
			
		}
		
		protected override void OnLoaded() {
			base.OnLoaded();
			if (!string.IsNullOrEmpty(this.fieldDefinition)) {
				if (Fields._fields.ContainsKey(this.fieldDefinition)) {
					// Any definition type supplies the tooltip here; there is no Fields.INumeric
					// cast and no bound handling.
					Fields.IDefinition child = Fields._fields[this.fieldDefinition];
					if (child != null) {
						this.ToolTip = child.tooltip;
					}
				}
			}
		}
		
		[Browsable(false)]
		public string unit {
			get {
				// Null when the key is empty or unknown or NoScale is set; otherwise the numeric
				// definition's unit, or null for a non-numeric one.
				if (string.IsNullOrEmpty(this.fieldDefinition) || (!Fields._fields.ContainsKey(this.fieldDefinition) || this.NoScale)) {
					return null;
				}
				Fields.INumeric child = Fields._fields[this.fieldDefinition] as Fields.INumeric;
				if (child == null) {
					return null;
				}
				return child.unit;
			}
		}
		
		[Browsable(false)]
		public int decimalsCount {
			get {
				// Unlike SpinEdit, this does not depend on unit: NoScale yields Defs.Null, an
				// empty or unknown key yields 0, a non-numeric definition yields Defs.Null, and
				// otherwise the definition's decimals are returned.
				if (this.NoScale) {
					return Defs.Null;
				}
				if (string.IsNullOrEmpty(this.fieldDefinition) || !Fields._fields.ContainsKey(this.fieldDefinition)) {
					return 0;
				}
				Fields.INumeric child = Fields._fields[this.fieldDefinition] as Fields.INumeric;
				if (child == null) {
					return Defs.Null;
				}
				return child.decimals;
			}
		}
		
		protected override void RaiseEditValueChanged() {
			// Same gate as SpinEdit; in this class only ResumeChangedEvent clears the flag, since
			// OnLoaded here never touches it.
			if (this._changeSuspended) {
				return;
			}
			base.RaiseEditValueChanged();
			if (this._onChange != null) {
				this._onChange(this, System.EventArgs.Empty);
			}
		}
		private System.EventHandler _onChange;
		private bool _changeSuspended = false;
		
		public void SuspendChangedEvent() {
			this._changeSuspended = true;
		}
		
		public void ResumeChangedEvent() {
			this._changeSuspended = false;
		}
		
		public event System.EventHandler OnChange {
			add {
				this._onChange = (System.EventHandler)System.Delegate.Combine(this._onChange, value);
			}
			remove {
				this._onChange = (System.EventHandler)System.Delegate.Remove(this._onChange, value);
			}
		}
		
        #region IRWField
		bool IRWField.Enabled {
			get {
				return this.Enabled;
			}
			set {
				this.Enabled = value;
			}
		}
		
		bool IRWField.ReadOnly {
			get {
				return this.Properties.ReadOnly;
			}
		}
        #endregion
	}
}
