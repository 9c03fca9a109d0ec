// Stand-in for the DevExpress grid (DevExpress.XtraGrid and its views, columns and navigator):
// a System.Windows.Forms DataGridView shows the main view's rows, written from what the project
// calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>Shows the rows of DataSource through its MainView, with an optional navigator below.</summary>
    public class GridControl : UserControl
    {
        private BaseView mainView;
        private object dataSource;
        private bool useEmbeddedNavigator;

        internal readonly DataGridView Grid = new DataGridView();

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToOrderColumns = true;
            Grid.RowHeadersVisible = false;
            Grid.MultiSelect = false;
            Grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            EmbeddedNavigator = new ControlNavigator();
            EmbeddedNavigator.Dock = DockStyle.Bottom;
            EmbeddedNavigator.Visible = false;
            EmbeddedNavigator.DefaultClick += OnNavigatorDefault;
            Controls.Add(Grid);
            Controls.Add(EmbeddedNavigator);
            MainView = new GridView();
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView?.Detach();
                mainView = value;
                mainView?.Attach(this);
            }
        }

        /// <summary>The view that has the focus; the stand-in has only the main view.</summary>
        public BaseView FocusedView => mainView;

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                mainView?.OnDataSourceChanged();
            }
        }

        public bool UseEmbeddedNavigator
        {
            get => useEmbeddedNavigator;
            set
            {
                useEmbeddedNavigator = value;
                EmbeddedNavigator.Visible = value;
            }
        }

        public ControlNavigator EmbeddedNavigator { get; }

        private void OnNavigatorDefault(object sender, NavigatorButtonClickEventArgs e)
        {
            GridView view = mainView as GridView;
            if (view == null) return;
            switch (e.Button.ButtonType)
            {
                case NavigatorButtonType.Append: view.AddNewRow(); break;
                case NavigatorButtonType.Remove: view.DeleteSelectedRows(); break;
                case NavigatorButtonType.Edit: Grid.BeginEdit(true); break;
                case NavigatorButtonType.EndEdit: view.PostEditor(); break;
                case NavigatorButtonType.CancelEdit: Grid.CancelEdit(); break;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            mainView?.LayoutChanged();
        }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Only the five editing buttons exist in this stub; the DevExpress navigator also has buttons
    /// for moving between records and pages.
    /// </summary>
    public enum NavigatorButtonType { Append, Remove, Edit, EndEdit, CancelEdit }

    public class NavigatorButton
    {
        private bool visible = true;

        internal NavigatorButton(NavigatorButtonType type, string text)
        {
            ButtonType = type;
            Control = new Button { Text = text, Width = 28, Dock = DockStyle.Left };
        }

        internal Button Control { get; }

        public NavigatorButtonType ButtonType { get; }

        public bool Visible
        {
            get => visible;
            set { visible = value; Control.Visible = value; }
        }
    }

    public class NavigatorButtons
    {
        internal NavigatorButtons()
        {
            Append = new NavigatorButton(NavigatorButtonType.Append, "+");
            Remove = new NavigatorButton(NavigatorButtonType.Remove, "-");
            Edit = new NavigatorButton(NavigatorButtonType.Edit, "E");
            EndEdit = new NavigatorButton(NavigatorButtonType.EndEdit, "OK");
            CancelEdit = new NavigatorButton(NavigatorButtonType.CancelEdit, "X");
        }

        internal IEnumerable<NavigatorButton> All => new[] { CancelEdit, EndEdit, Edit, Remove, Append };

        public NavigatorButton Append { get; }
        public NavigatorButton Remove { get; }
        public NavigatorButton Edit { get; }
        public NavigatorButton EndEdit { get; }
        public NavigatorButton CancelEdit { get; }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }

        public NavigatorButton Button { get; }
        public bool Handled { get; set; }
    }

    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    /// <summary>A bar of buttons; a click the ButtonClick handlers leave unhandled does the button's own action.</summary>
    public class ControlNavigator : Panel
    {
        public ControlNavigator()
        {
            Height = 24;
            Buttons = new NavigatorButtons();
            foreach (NavigatorButton button in Buttons.All)
            {
                NavigatorButton b = button;
                b.Control.Click += (s, e) => OnButtonClick(b);
                Controls.Add(b.Control);
            }
        }

        public NavigatorButtons Buttons { get; }

        public event NavigatorButtonClickEventHandler ButtonClick;

        internal event NavigatorButtonClickEventHandler DefaultClick;

        private void OnButtonClick(NavigatorButton button)
        {
            var e = new NavigatorButtonClickEventArgs(button);
            ButtonClick?.Invoke(this, e);
            if (!e.Handled) DefaultClick?.Invoke(this, e);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private readonly GridColumn owner;
        private bool readOnly;

        internal OptionsColumn(GridColumn owner) { this.owner = owner; }

        public bool ReadOnly
        {
            get => readOnly;
            set { readOnly = value; owner.Changed(); }
        }
    }

    /// <summary>A column of a grid view: the field it shows, how and where.</summary>
    public class GridColumn
    {
        private string fieldName = string.Empty;
        private string caption = string.Empty;
        private int width = 75;
        private int visibleIndex = -1;
        private RepositoryItem columnEdit;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(this);
            AppearanceHeader.Changed += (s, e) => Changed();
        }

        internal GridView View { get; set; }

        internal void Changed() => View?.LayoutChanged();

        public string FieldName
        {
            get => fieldName;
            set { fieldName = value ?? string.Empty; Changed(); }
        }

        public string Caption
        {
            get => caption;
            set { caption = value ?? string.Empty; Changed(); }
        }

        public string ToolTip { get; set; } = string.Empty;

        public object Tag { get; set; }

        public int Width
        {
            get => width;
            set { width = value; Changed(); }
        }

        public int VisibleWidth => Visible ? width : 0;

        /// <summary>Position among the shown columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get => visibleIndex;
            set { visibleIndex = value < 0 ? -1 : value; Changed(); }
        }

        /// <summary>Showing a hidden column puts it after the shown ones.</summary>
        public bool Visible
        {
            get => visibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? (View == null ? 0 : View.Columns.Select(c => c.visibleIndex).DefaultIfEmpty(-1).Max() + 1) : -1;
            }
        }

        public RepositoryItem ColumnEdit
        {
            get => columnEdit;
            set { columnEdit = value; Changed(); }
        }

        public OptionsColumn OptionsColumn { get; }

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        /// <summary>The caption, or the field name when the caption is empty.</summary>
        public string GetCaption() => string.IsNullOrEmpty(caption) ? fieldName : caption;
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;

        internal GridColumnCollection(GridView view) { this.view = view; }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            view.LayoutChanged();
        }

        protected override void SetItem(int index, GridColumn item)
        {
            this[index].View = null;
            base.SetItem(index, item);
            item.View = view;
            view.LayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.LayoutChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn c in this) c.View = null;
            base.ClearItems();
            view.LayoutChanged();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// These arguments carry nothing in this stub, while DevExpress passes the previous and the new
    /// focused row handle.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(GridColumn column) { Column = column; }

        public GridColumn Column { get; }
    }

    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);

    /// <summary>What a view has laid out.</summary>
    public abstract class BaseViewInfo
    {
    }

    /// <summary>A way of showing the grid control's data; its layout can be saved and restored.</summary>
    public abstract class BaseView
    {
        public GridControl GridControl { get; private set; }

        internal virtual void Attach(GridControl control) { GridControl = control; }

        internal virtual void Detach() { GridControl = null; }

        internal abstract void OnDataSourceChanged();

        internal abstract void LayoutChanged();

        public abstract BaseViewInfo GetViewInfo();

        public abstract void SaveLayoutToStream(Stream stream);

        public abstract void RestoreLayoutFromStream(Stream stream);
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsView
    {
        private readonly GridView view;
        private bool columnAutoWidth = true;
        private DefaultBoolean showVerticalLines = DefaultBoolean.Default;

        internal GridOptionsView(GridView view) { this.view = view; }

        /// <summary>
        /// Stored but never read: this stub shows no new item row, while DevExpress shows one at
        /// the top or bottom for Top or Bottom.
        /// </summary>
        public NewItemRowPosition NewItemRowPosition { get; set; }
        /// <summary>
        /// Stored but never read: this stub has no group panel, while DevExpress shows one by
        /// default.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;

        public bool ColumnAutoWidth
        {
            get => columnAutoWidth;
            set { columnAutoWidth = value; view.LayoutChanged(); }
        }

        public DefaultBoolean ShowVerticalLines
        {
            get => showVerticalLines;
            set { showVerticalLines = value; view.LayoutChanged(); }
        }
    }

    public class GridOptionsBehavior
    {
        private readonly GridView view;
        private bool editable = true;
        private bool readOnly;

        internal GridOptionsBehavior(GridView view) { this.view = view; }

        public bool Editable
        {
            get => editable;
            set { editable = value; view.LayoutChanged(); }
        }

        public bool ReadOnly
        {
            get => readOnly;
            set { readOnly = value; view.LayoutChanged(); }
        }

        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
    }

    public class GridOptionsCustomization
    {
        /// <summary>
        /// These options are only stored here; this stub has no filtering, grouping or column
        /// hiding.
        /// </summary>
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
    }

    public class GridOptionsFind
    {
        /// <summary>
        /// Only stored; this stub has no find panel.
        /// </summary>
        public bool AllowFindPanel { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        /// <summary>
        /// Only stored; this stub has no column or group panel menus.
        /// </summary>
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public DefaultBoolean ShowAddNewSummaryItem { get; set; } = DefaultBoolean.Default;
    }

    public class GridOptionsSelection
    {
        private readonly GridView view;
        private bool enableAppearanceFocusedCell = true;

        internal GridOptionsSelection(GridView view) { this.view = view; }

        public bool EnableAppearanceFocusedCell
        {
            get => enableAppearanceFocusedCell;
            set { enableAppearanceFocusedCell = value; view.LayoutChanged(); }
        }
    }

    /// <summary>
    /// Unlike the DevExpress arguments, these carry no row handle or cell value, so a handler can
    /// style a cell only by its column.
    /// </summary>
    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(GridColumn column, AppearanceObject appearance)
        {
            Column = column;
            Appearance = appearance;
        }

        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    /// <summary>
    /// Rows and columns: each visible column becomes a DataGridView column, in VisibleIndex order,
    /// whose cell editor follows the column's repository item (check, combo, spin or text). Cells
    /// read and write the rows through the list's property descriptors.
    /// </summary>
    public class GridView : BaseView
    {
        private IList list;
        private PropertyDescriptorCollection properties;
        private bool syncPending;
        private bool loading;
        private int focusedRowHandle = -1;
        private int columnPanelRowHeight = -1;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsView = new GridOptionsView(this);
            OptionsBehavior = new GridOptionsBehavior(this);
            OptionsSelection = new GridOptionsSelection(this);
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; }
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; }

        /// <summary>Images the column headers can show.</summary>
        public object Images { get; set; }

        public event RowCellStyleEventHandler RowCellStyle;
        public event CancelEventHandler ShowingEditor;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event ColumnEventHandler ColumnWidthChanged;
        public event EventHandler ColumnPositionChanged;

        private DataGridView Grid => GridControl?.Grid;

        /// <summary>Height of the column header panel; 0 or less sizes it to one line.</summary>
        public int ColumnPanelRowHeight
        {
            get => columnPanelRowHeight;
            set
            {
                if (columnPanelRowHeight == value) return;
                columnPanelRowHeight = value;
                if (Grid != null) ApplyColumnPanelRowHeight(Grid);
            }
        }

        public int RowCount => list?.Count ?? 0;

        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set
            {
                if (Grid != null && value >= 0 && value < Grid.RowCount && Grid.ColumnCount > 0)
                    Grid.CurrentCell = Grid.Rows[value].Cells[Grid.CurrentCell?.ColumnIndex ?? FirstDisplayedColumn()];
                else SetFocusedRow(value);
            }
        }

        public GridColumn FocusedColumn => Grid?.CurrentCell == null ? null : Grid.Columns[Grid.CurrentCell.ColumnIndex].Tag as GridColumn;

        public object GetFocusedRow() => GetRow(focusedRowHandle);

        public object GetRow(int rowHandle) => list != null && rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;

        public bool CanSortColumn(GridColumn column) => OptionsCustomization.AllowSort;

        internal override void Attach(GridControl control)
        {
            base.Attach(control);
            DataGridView g = control.Grid;
            g.CellValueChanged += OnCellValueChanged;
            g.CellBeginEdit += OnCellBeginEdit;
            g.CellFormatting += OnCellFormatting;
            g.CellParsing += OnCellParsing;
            g.DataError += OnDataError;
            g.CurrentCellChanged += OnCurrentCellChanged;
            g.CurrentCellDirtyStateChanged += OnCurrentCellDirtyStateChanged;
            g.ColumnWidthChanged += OnGridColumnWidthChanged;
            g.ColumnDisplayIndexChanged += OnGridColumnDisplayIndexChanged;
            OnDataSourceChanged();
        }

        internal override void Detach()
        {
            DataGridView g = Grid;
            if (g != null)
            {
                g.CellValueChanged -= OnCellValueChanged;
                g.CellBeginEdit -= OnCellBeginEdit;
                g.CellFormatting -= OnCellFormatting;
                g.CellParsing -= OnCellParsing;
                g.DataError -= OnDataError;
                g.CurrentCellChanged -= OnCurrentCellChanged;
                g.CurrentCellDirtyStateChanged -= OnCurrentCellDirtyStateChanged;
                g.ColumnWidthChanged -= OnGridColumnWidthChanged;
                g.ColumnDisplayIndexChanged -= OnGridColumnDisplayIndexChanged;
                g.Columns.Clear();
            }
            SetList(null);
            base.Detach();
        }

        internal override void OnDataSourceChanged()
        {
            object source = GridControl?.DataSource;
            SetList(source == null ? null : ListBindingHelper.GetList(source) as IList);
            // With no columns yet, one column is made for each field of the rows.
            if (Columns.Count == 0 && properties != null)
                foreach (PropertyDescriptor p in properties)
                    if (p.IsBrowsable)
                        Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName, VisibleIndex = Columns.Count });
            Sync();
        }

        private void SetList(IList value)
        {
            if (list is IBindingList old) old.ListChanged -= OnListChanged;
            list = value;
            properties = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            if (list is IBindingList bl) bl.ListChanged += OnListChanged;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                properties = ListBindingHelper.GetListItemProperties(list);
            if (e.ListChangedType == ListChangedType.ItemChanged && Grid != null && e.NewIndex >= 0 && e.NewIndex < Grid.RowCount)
                LoadRow(e.NewIndex);
            else RefreshData();
        }

        /// <summary>Layout changes are applied once, after the current message.</summary>
        internal override void LayoutChanged()
        {
            if (loading || Grid == null || !GridControl.IsHandleCreated || syncPending) return;
            syncPending = true;
            GridControl.BeginInvoke(new MethodInvoker(Sync));
        }

        /// <summary>Builds the grid's columns from the visible ones, then loads the rows.</summary>
        private void Sync()
        {
            syncPending = false;
            DataGridView g = Grid;
            if (g == null) return;
            loading = true;
            try
            {
                g.Columns.Clear();
                foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => Columns.IndexOf(c)).ToList())
                    g.Columns.Add(CreateGridColumn(column));
                g.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
                g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                g.CellBorderStyle = OptionsView.ShowVerticalLines == DefaultBoolean.False ? DataGridViewCellBorderStyle.SingleHorizontal : DataGridViewCellBorderStyle.Single;
                if (!OptionsSelection.EnableAppearanceFocusedCell)
                {
                    g.DefaultCellStyle.SelectionBackColor = g.DefaultCellStyle.BackColor;
                    g.DefaultCellStyle.SelectionForeColor = g.DefaultCellStyle.ForeColor;
                }
                ApplyColumnPanelRowHeight(g);
            }
            finally { loading = false; }
            RefreshData();
        }

        private void ApplyColumnPanelRowHeight(DataGridView g)
        {
            if (columnPanelRowHeight > 0)
            {
                g.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                g.ColumnHeadersHeight = Math.Max(4, columnPanelRowHeight);
            }
            else g.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        }

        private DataGridViewColumn CreateGridColumn(GridColumn column)
        {
            DataGridViewColumn c;
            RepositoryItem edit = column.ColumnEdit;
            PropertyDescriptor p = Property(column);
            if (edit is RepositoryItemCheckEdit)
                c = new DataGridViewCheckBoxColumn();
            else if (edit is RepositoryItemImageComboBox ic)
            {
                var combo = new DataGridViewComboBoxColumn { DisplayMember = "Description", ValueMember = "Value" };
                combo.DataSource = ic.Items.Cast<ImageComboBoxItem>().ToList();
                c = combo;
            }
            else if (edit is RepositoryItemComboBox cb)
            {
                var combo = new DataGridViewComboBoxColumn();
                foreach (object item in cb.Items) combo.Items.Add(item);
                c = combo;
            }
            else
            {
                c = new DataGridViewTextBoxColumn();
                if (edit is RepositoryItemSpinEdit spin && spin.Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(spin.Mask.EditMask))
                    c.DefaultCellStyle.Format = spin.Mask.EditMask;
                else if (column.DisplayFormat.FormatType != FormatType.None)
                    c.DefaultCellStyle.Format = column.DisplayFormat.FormatString;
            }
            if (p != null && !(c is DataGridViewComboBoxColumn))
                c.ValueType = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            c.Tag = column;
            c.Name = column.FieldName;
            c.HeaderText = column.GetCaption();
            c.ToolTipText = column.ToolTip;
            c.Width = Math.Max(c.MinimumWidth, column.Width);
            // Columns never sort in this stub, whatever AllowSort says, while a DevExpress header
            // click sorts when sorting is allowed.
            c.SortMode = DataGridViewColumnSortMode.NotSortable;
            c.ReadOnly = column.OptionsColumn.ReadOnly || (edit != null && !edit.Enabled) || p == null || p.IsReadOnly;
            AppearanceObject header = column.AppearanceHeader;
            if (header.Options.UseTextOptions)
            {
                c.HeaderCell.Style.WrapMode = header.TextOptions.WordWrap == WordWrap.Wrap ? DataGridViewTriState.True : DataGridViewTriState.False;
                c.HeaderCell.Style.Alignment = header.TextOptions.HAlignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                    : header.TextOptions.HAlignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            }
            if (header.Options.UseFont) c.HeaderCell.Style.Font = header.Font;
            return c;
        }

        private PropertyDescriptor Property(GridColumn column) =>
            properties == null || string.IsNullOrEmpty(column.FieldName) ? null : properties.Find(column.FieldName, false);

        /// <summary>Reloads every row from the list.</summary>
        public void RefreshData()
        {
            DataGridView g = Grid;
            if (g == null) return;
            int count = list?.Count ?? 0;
            loading = true;
            try
            {
                if (g.RowCount != count)
                {
                    g.Rows.Clear();
                    if (count > 0 && g.ColumnCount > 0) g.Rows.Add(count);
                }
                for (int i = 0; i < g.RowCount; i++) LoadRow(i);
            }
            finally { loading = false; }
            SetFocusedRow(g.CurrentCell?.RowIndex ?? (count > 0 ? Math.Min(Math.Max(focusedRowHandle, 0), count - 1) : -1));
        }

        private void LoadRow(int row)
        {
            bool wasLoading = loading;
            loading = true;
            try
            {
                object item = list[row];
                foreach (DataGridViewColumn c in Grid.Columns)
                {
                    PropertyDescriptor p = Property((GridColumn)c.Tag);
                    object value = p == null || item == null ? null : p.GetValue(item);
                    if (c is DataGridViewComboBoxColumn combo && combo.DataSource is List<ImageComboBoxItem> items && !items.Any(i => Equals(i.Value, value)))
                        value = null;
                    Grid.Rows[row].Cells[c.Index].Value = value;
                }
            }
            finally { loading = wasLoading; }
        }

        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (loading || e.RowIndex < 0 || list == null || e.RowIndex >= list.Count) return;
            GridColumn column = (GridColumn)Grid.Columns[e.ColumnIndex].Tag;
            PropertyDescriptor p = Property(column);
            if (p == null) return;
            object value = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (value is DBNull) value = null;
            try
            {
                if (value != null && column.ColumnEdit is RepositoryItemSpinEdit spin && (spin.MinValue != 0 || spin.MaxValue != 0))
                    value = Math.Min(spin.MaxValue, Math.Max(spin.MinValue, Convert.ToDecimal(value)));
                Type type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (value != null && !type.IsInstanceOfType(value))
                    value = type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type);
                p.SetValue(list[e.RowIndex], value);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
            }
            LoadRow(e.RowIndex);
        }

        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var args = new CancelEventArgs(!OptionsBehavior.Editable || OptionsBehavior.ReadOnly);
            if (!args.Cancel) ShowingEditor?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || RowCellStyle == null) return;
            var appearance = new AppearanceObject();
            RowCellStyle(this, new RowCellStyleEventArgs((GridColumn)Grid.Columns[e.ColumnIndex].Tag, appearance));
            if (appearance.Options.UseBackColor) e.CellStyle.BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor) e.CellStyle.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseFont) e.CellStyle.Font = appearance.Font;
        }

        /// <summary>A spin cell shown with a unit ("1.50 mm") is read back from its leading number.</summary>
        private void OnCellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (!(((GridColumn)Grid.Columns[e.ColumnIndex].Tag).ColumnEdit is RepositoryItemSpinEdit)) return;
            string text = Convert.ToString(e.Value)?.Trim() ?? string.Empty;
            int end = 0;
            while (end < text.Length && (char.IsDigit(text[end]) || "+-.,eE".IndexOf(text[end]) >= 0)) end++;
            if (decimal.TryParse(text.Substring(0, end), out decimal number))
            {
                e.Value = Convert.ChangeType(number, e.DesiredType ?? typeof(decimal));
                e.ParsingApplied = true;
            }
        }

        private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (!loading && Grid.CurrentCell != null) SetFocusedRow(Grid.CurrentCell.RowIndex);
        }

        private void SetFocusedRow(int rowHandle)
        {
            if (rowHandle == focusedRowHandle) return;
            focusedRowHandle = rowHandle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
        }

        /// <summary>A change in a cell editor raises its column's EditValueChanged; a check box is written to the row at once.</summary>
        private void OnCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (!Grid.IsCurrentCellDirty) return;
            ((GridColumn)Grid.Columns[Grid.CurrentCell.ColumnIndex].Tag).ColumnEdit?.RaiseEditValueChanged(EventArgs.Empty);
            if (Grid.CurrentCell is DataGridViewCheckBoxCell) PostEditor();
        }

        private void OnGridColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (loading || !(e.Column.Tag is GridColumn column)) return;
            loading = true;
            try { column.Width = e.Column.Width; }
            finally { loading = false; }
            ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(column));
        }

        private void OnGridColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (loading || Grid.Columns.Count != Columns.Count(c => c.Visible)) return;
            loading = true;
            try
            {
                foreach (DataGridViewColumn c in Grid.Columns) ((GridColumn)c.Tag).VisibleIndex = c.DisplayIndex;
            }
            finally { loading = false; }
            ColumnPositionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Writes the value being edited to the row.</summary>
        public void PostEditor()
        {
            if (Grid != null && Grid.IsCurrentCellDirty) Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>Adds a row through the list's AddNew when adding is allowed.</summary>
        public void AddNewRow()
        {
            if (OptionsBehavior.AllowAddRows == DefaultBoolean.False || !OptionsBehavior.Editable || OptionsBehavior.ReadOnly) return;
            if (list is IBindingList bl && bl.AllowNew)
            {
                bl.AddNew();
                RefreshData();
                FocusedRowHandle = list.Count - 1;
            }
        }

        /// <summary>Removes the focused row from the list.</summary>
        public void DeleteSelectedRows()
        {
            if (OptionsBehavior.AllowDeleteRows == DefaultBoolean.False || list == null || list.IsReadOnly || list.IsFixedSize) return;
            if (focusedRowHandle >= 0 && focusedRowHandle < list.Count)
            {
                list.RemoveAt(focusedRowHandle);
                RefreshData();
            }
        }

        private int FirstDisplayedColumn() => Grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible)?.Index ?? 0;

        public override BaseViewInfo GetViewInfo() => new GridViewInfo(this, Grid);

        /// <summary>Writes each column's field, visibility, position and width as XML.</summary>
        public override void SaveLayoutToStream(Stream stream)
        {
            var settings = new XmlWriterSettings { Indent = true, CloseOutput = false };
            using (XmlWriter w = XmlWriter.Create(stream, settings))
            {
                w.WriteStartElement("GridLayout");
                foreach (GridColumn c in Columns)
                {
                    w.WriteStartElement("Column");
                    w.WriteAttributeString("FieldName", c.FieldName);
                    w.WriteAttributeString("Visible", XmlConvert.ToString(c.Visible));
                    w.WriteAttributeString("VisibleIndex", XmlConvert.ToString(c.VisibleIndex));
                    w.WriteAttributeString("Width", XmlConvert.ToString(c.Width));
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        /// <summary>Gives the columns named in the layout their saved visibility, position and width.</summary>
        public override void RestoreLayoutFromStream(Stream stream)
        {
            var doc = new XmlDocument();
            doc.Load(stream);
            var used = new HashSet<GridColumn>();
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Column"))
            {
                GridColumn c = Columns.FirstOrDefault(x => x.FieldName == e.GetAttribute("FieldName") && !used.Contains(x));
                if (c == null) continue;
                used.Add(c);
                c.Width = XmlConvert.ToInt32(e.GetAttribute("Width"));
                c.VisibleIndex = XmlConvert.ToBoolean(e.GetAttribute("Visible")) ? XmlConvert.ToInt32(e.GetAttribute("VisibleIndex")) : -1;
            }
        }
    }
}
