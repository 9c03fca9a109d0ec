// Stand-in for the DevExpress editor settings (DevExpress.XtraEditors.Repository): the settings an
// editor reads from its Properties (and a grid or tree column from its ColumnEdit), its value
// events, and how a value is turned into display text. Written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings and value events of an editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        private bool autoHeight = true;
        private int initCount;

        /// <summary>The editor these settings belong to; null for a column's settings.</summary>
        internal BaseEdit OwnerEdit;

        internal event EventHandler PropertiesChanged;

        internal void OnPropertiesChanged()
        {
            if (initCount == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool ReadOnly
        {
            get => readOnly;
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public bool Enabled { get; set; } = true;

        public object Tag { get; set; }

        public string NullText { get; set; } = string.Empty;

        /// <summary>Stored only: the stand-in always raises EditValueChanged at once (Default).</summary>
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        /// <summary>Whether the editor's height follows its font.</summary>
        public bool AutoHeight
        {
            get => autoHeight;
            set { autoHeight = value; OnPropertiesChanged(); }
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public DefaultBoolean AllowHtmlDraw { get; set; } = DefaultBoolean.Default;

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;
        public event EventHandler Modified;

        private object Sender => (object)OwnerEdit ?? this;

        internal void RaiseEditValueChanging(ChangingEventArgs e) => EditValueChanging?.Invoke(Sender, e);

        internal void RaiseEditValueChanged(EventArgs e) => EditValueChanged?.Invoke(Sender, e);

        internal void RaiseModified(EventArgs e) => Modified?.Invoke(Sender, e);

        /// <summary>The text an editor with these settings shows for a value.</summary>
        internal virtual string GetDisplayText(object editValue) => DisplayFormat.Format(editValue);

        public virtual void BeginInit() => initCount++;

        public virtual void EndInit()
        {
            if (initCount > 0 && --initCount == 0) OnPropertiesChanged();
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;

        public int MaxLength
        {
            get => maxLength;
            set { maxLength = value; OnPropertiesChanged(); }
        }

        public MaskProperties Mask { get; } = new MaskProperties();

        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;

        /// <summary>With UseMaskAsDisplayFormat a formattable value is shown through the mask.</summary>
        internal override string GetDisplayText(object editValue)
        {
            if (Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Mask.EditMask) && editValue is IFormattable f)
            {
                try { return f.ToString(Mask.EditMask, CultureInfo.CurrentCulture); }
                catch (FormatException) { }
            }
            return base.GetDisplayText(editValue);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public RepositoryItemMemoEdit() { AutoHeight = false; }
    }

    /// <summary>
    /// This stub has no Buttons collection; the library's button edit keeps its buttons there, with
    /// one by default.
    /// </summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public BorderStyles ButtonsStyle { get; set; } = BorderStyles.Default;

        public TextEditStyles TextEditStyle
        {
            get => textEditStyle;
            set { textEditStyle = value; OnPropertiesChanged(); }
        }
    }

    /// <summary>Spin settings: limits (none while both are 0), step and whether decimals are kept.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal minValue, maxValue;

        public decimal MinValue
        {
            get => minValue;
            set { minValue = value; OnPropertiesChanged(); }
        }

        public decimal MaxValue
        {
            get => maxValue;
            set { maxValue = value; OnPropertiesChanged(); }
        }

        public decimal Increment { get; set; } = 1m;

        public bool IsFloatValue { get; set; } = true;

        internal decimal Clamp(decimal value)
        {
            if (minValue == 0m && maxValue == 0m || minValue > maxValue) return value;
            return value < minValue ? minValue : value > maxValue ? maxValue : value;
        }

        internal override string GetDisplayText(object editValue)
        {
            if (BaseEdit.IsNull(editValue)) return string.Empty;
            if (Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Mask.EditMask) || DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(DisplayFormat.FormatString))
                return base.GetDisplayText(editValue);
            if (!IsFloatValue && editValue is decimal d) return d.ToString("0", CultureInfo.CurrentCulture);
            return Convert.ToString(editValue, CultureInfo.CurrentCulture);
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        internal override string GetDisplayText(object editValue)
        {
            if (editValue is DateTime d && (DisplayFormat.FormatType == FormatType.None || string.IsNullOrEmpty(DisplayFormat.FormatString)))
                return d.ToString("d", CultureInfo.CurrentCulture);
            return base.GetDisplayText(editValue);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items = CreateItems(); }

        internal virtual ComboBoxItemCollection CreateItems() => new ComboBoxItemCollection();

        public ComboBoxItemCollection Items { get; }

        public ShowDropDown ShowDropDown { get; set; }

        internal override string GetDisplayText(object editValue) =>
            BaseEdit.IsNull(editValue) ? string.Empty : Convert.ToString(editValue, CultureInfo.CurrentCulture);
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        internal override ComboBoxItemCollection CreateItems() => new ImageComboBoxItemCollection();

        public new ImageComboBoxItemCollection Items => (ImageComboBoxItemCollection)base.Items;

        /// <summary>The Description of the item whose Value is editValue.</summary>
        internal override string GetDisplayText(object editValue)
        {
            ImageComboBoxItem item = Items.GetItem(editValue);
            return item != null ? item.Description : base.GetDisplayText(editValue);
        }
    }

    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
        public RepositoryItemFontEdit()
        {
            foreach (FontFamily family in FontFamily.Families) Items.Add(family.Name);
        }
    }

    /// <summary>Lookup settings: the rows of DataSource, shown by DisplayMember, valued by ValueMember.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember = string.Empty;
        private string valueMember = string.Empty;
        private IList rows;

        internal event EventHandler DataChanged;

        private void OnDataChanged()
        {
            rows = null;
            DataChanged?.Invoke(this, EventArgs.Empty);
        }

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; OnDataChanged(); }
        }

        public string DisplayMember
        {
            get => displayMember;
            set { displayMember = value ?? string.Empty; OnDataChanged(); }
        }

        public string ValueMember
        {
            get => valueMember;
            set { valueMember = value ?? string.Empty; OnDataChanged(); }
        }

        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();

        public bool ShowHeader { get; set; } = true;

        internal IList Rows
        {
            get
            {
                if (rows != null || dataSource == null) return rows;
                object list = dataSource is IListSource source ? source.GetList() : dataSource;
                if (list is IList l) rows = l;
                else if (list is IEnumerable e) rows = new ArrayList(new List<object>(Cast(e)).ToArray());
                return rows;
            }
        }

        private static IEnumerable<object> Cast(IEnumerable e)
        {
            foreach (object o in e) yield return o;
        }

        private object Member(object row, string member)
        {
            if (string.IsNullOrEmpty(member) || row == null) return row;
            PropertyDescriptor p = ListBindingHelper.GetListItemProperties(Rows).Find(member, true) ?? TypeDescriptor.GetProperties(row).Find(member, true);
            return p != null ? p.GetValue(row) : null;
        }

        internal object GetRowValue(object row) => Member(row, valueMember);

        internal string GetRowDisplay(object row) => Convert.ToString(Member(row, displayMember), CultureInfo.CurrentCulture);

        /// <summary>The DisplayMember of the row whose ValueMember is editValue.</summary>
        internal override string GetDisplayText(object editValue)
        {
            IList list = Rows;
            if (list != null)
                foreach (object row in list)
                    if (Equals(GetRowValue(row), editValue)) return GetRowDisplay(row);
            return BaseEdit.IsNull(editValue) ? string.Empty : base.GetDisplayText(editValue);
        }
    }

    public class CheckBoxOptions
    {
        private readonly RepositoryItem owner;
        private CheckBoxStyle style;

        internal CheckBoxOptions(RepositoryItem owner) { this.owner = owner; }

        public CheckBoxStyle Style
        {
            get => style;
            set { style = value; owner.OnPropertiesChanged(); }
        }
    }

    /// <summary>Check settings: caption, check or radio glyph, radio group and glyph side.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = string.Empty;
        private CheckStyles checkStyle;
        private HorzAlignment glyphAlignment;

        public RepositoryItemCheckEdit() { CheckBoxOptions = new CheckBoxOptions(this); }

        public string Caption
        {
            get => caption;
            set { caption = value ?? string.Empty; OnPropertiesChanged(); }
        }

        public CheckStyles CheckStyle
        {
            get => checkStyle;
            set { checkStyle = value; OnPropertiesChanged(); }
        }

        public CheckBoxOptions CheckBoxOptions { get; }

        public int RadioGroupIndex { get; set; } = -1;

        public HorzAlignment GlyphAlignment
        {
            get => glyphAlignment;
            set { glyphAlignment = value; OnPropertiesChanged(); }
        }

        internal override string GetDisplayText(object editValue) => Caption;
    }
}
