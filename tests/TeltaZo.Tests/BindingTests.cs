using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace TeltaZo.Tests
{
    public class BindingTests : IDisposable
    {
        readonly Form form = new Form { ClientSize = new Size(400, 300) };

        public void Dispose() => form.Dispose();

        /// <summary>
        /// Adds the control to the shown form and pumps messages once, so it has a window handle
        /// and has done its layout before the test reads it.
        /// </summary>
        void Show(Control c)
        {
            form.Controls.Add(c);
            form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the message loop for about ms milliseconds so timers and posted messages get
        /// handled; a plain Thread.Sleep would hold them back.
        /// </summary>
        static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>
        /// Only members with a Visible attribute other than false are expected as columns: name
        /// under the label "Name" and Count under its own name. hidden and plain give no column.
        /// </summary>
        public class Item
        {
            [Visible("Name")] public string name = "first";
            [Visible(true)] public int Count { get; set; } = 3;
            [Visible(false)] public int hidden;
            public int plain;
        }

        [Fact]
        public void BindingObjectShowsVisibleMembersAsOneRowAndWritesEditsBack()
        {
            Item item = new Item();
            GridControl grid = new GridControl { Dock = DockStyle.Fill };
            Show(grid);
            grid.DataSource = new BindingObject<Item>(item);
            GridView view = (GridView)grid.MainView;
            Assert.Equal(new[] { "Name", "Count" }, view.Columns.Select(c => c.FieldName));
            DataGridView cells = grid.Controls.OfType<DataGridView>().Single();
            Assert.Equal(1, cells.RowCount);
            Assert.Equal("first", cells.Rows[0].Cells["Name"].Value);
            // Setting the cell must reach the bound object, not only the grid.
            cells.Rows[0].Cells["Count"].Value = 7;
            Assert.Equal(7, item.Count);
        }

        public enum Kind { Small, Large }

        public class Row
        {
            [AutoFieldsControl.NumberDefinition(label: "Length", decimals: 3, min: 0.5, max: 10, unitType: "len", measureUnit = "mm", unitTarget = AutoFieldsControl.ShowUnitTarget.Label)] public double length { get; set; } = 2;
            [AutoFieldsControl.CheckDefinition(label: "On")] public bool on { get; set; }
            [AutoFieldsControl.SelectDefinition("kinds", label: "Kind")] public Kind kind { get; set; } = Kind.Large;
        }

        [Fact]
        public void GridObjectHelperBuildsColumnsFromDefinitionsAndReadOnlyStopsEditing()
        {
            GridControl grid = new GridControl { Dock = DockStyle.Fill };
            Show(grid);
            List<string> populated = new List<string>();
            // Field keys are the prefix, a dot and the property name, as in r.length. The scale
            // multiplies values of unit type len by 1000: with three decimals the increment is
            // 0.001 × 1000 = 1, and the limits are 0.5 × 1000 = 500 and 10 × 1000 = 10000.
            GridObjectHelper helper = new GridObjectHelper(typeof(Row)) { prefix = "r", vScale = new Dictionary<object, double> { { "len", 1000 } } };
            helper.vFieldsAttributes = typeof(Row).GetProperties().ToDictionary(p => "r." + p.Name, p => ReflectUti.Attribute<AutoFieldsControl.DataDefinitionAttribute>(p));
            helper.OnPopulateSelect += (s, e) => populated.Add(e.name);
            helper.Init(grid);
            grid.DataSource = new List<Row> { new Row() };
            GridView view = (GridView)grid.MainView;
            Assert.Equal(new[] { "length", "on", "kind" }, view.Columns.Select(c => c.FieldName));
            RepositoryItemSpinEdit spin = Assert.IsType<RepositoryItemSpinEdit>(view.Columns[0].ColumnEdit);
            // Shown in thousandths of the unit: three decimals fewer, limits scaled, unit in the header.
            Assert.Equal(new[] { 1m, 500m, 10000m }, new[] { spin.Increment, spin.MinValue, spin.MaxValue });
            Assert.Equal("Length\nmm", view.Columns[0].Caption);
            Assert.IsType<RepositoryItemCheckEdit>(view.Columns[1].ColumnEdit);
            RepositoryItemImageComboBox combo = Assert.IsType<RepositoryItemImageComboBox>(view.Columns[2].ColumnEdit);
            Assert.Equal(new object[] { Kind.Small, Kind.Large }, combo.Items.Cast<DevExpress.XtraEditors.Controls.ImageComboBoxItem>().Select(i => i.Value));
            Assert.Equal(new[] { "kinds" }, populated);
            DataGridView cells = grid.Controls.OfType<DataGridView>().Single();
            // Editing has to start before ReadOnly is set, so the later refusal comes from
            // ReadOnly. CancelEdit and EndEdit leave edit mode so the cell can be entered again.
            cells.CurrentCell = cells.Rows[0].Cells["length"];
            Assert.True(cells.BeginEdit(false));
            cells.CancelEdit();
            cells.EndEdit();
            helper.ReadOnly("length", true);
            // Lets anything the change posts to the message loop run before the cell is tried
            // again.
            Pump(50);
            cells.CurrentCell = cells.Rows[0].Cells["length"];
            Assert.False(cells.BeginEdit(false));
        }

        public class Entry
        {
            /// <summary>
            /// Indexes 2, 1 and 0 order the columns as on, note, code, against the declaration
            /// order.
            /// </summary>
            [AutoFieldsControl.StringDefinition(label: "Code", index: 2)] public string code { get; set; }
            /// <summary>
            /// The Visible label "Remark" is where the reuse test keeps an existing editor for
            /// note.
            /// </summary>
            [Visible("Remark"), AutoFieldsControl.StringDefinition(label: "Note", index: 1)] public string note { get; set; }
            [AutoFieldsControl.CheckDefinition(label: "On", index: 0)] public bool on { get; set; }
        }

        GridObjectHelper EntryHelper(GridControl grid)
        {
            Show(grid);
            GridObjectHelper helper = new GridObjectHelper(typeof(Entry)) { prefix = "e" };
            helper.vFieldsAttributes = typeof(Entry).GetProperties().ToDictionary(p => "e." + p.Name, p => ReflectUti.Attribute<AutoFieldsControl.DataDefinitionAttribute>(p));
            return helper;
        }

        [Fact]
        public void GridObjectHelperSetUpOnTheGridRaisesFocusedRowChanged()
        {
            GridControl grid = new GridControl { Dock = DockStyle.Fill };
            GridObjectHelper helper = EntryHelper(grid);
            List<object> focused = new List<object>();
            helper.OnFocusedRowChangedHandler += (s, e) => focused.Add(e.row);
            helper.Init(grid);
            Entry second = new Entry();
            grid.DataSource = new List<Entry> { new Entry(), second };
            ((GridView)grid.MainView).FocusedRowHandle = 1;
            Assert.Same(second, focused.LastOrDefault());
        }

        [Fact]
        public void GridObjectHelperOrdersColumnsByTheirDefinitionIndexes()
        {
            GridControl grid = new GridControl { Dock = DockStyle.Fill };
            EntryHelper(grid).Init(grid);
            Assert.Equal(new[] { "on", "note", "code" }, ((GridView)grid.MainView).Columns.OrderBy(c => c.VisibleIndex).Select(c => c.FieldName));
        }

        [Fact]
        public void GridObjectHelperReusesAnEditorKeptUnderTheColumnsLabel()
        {
            GridControl grid = new GridControl { Dock = DockStyle.Fill };
            GridView view = (GridView)grid.MainView;
            RepositoryItemTextEdit kept = new RepositoryItemTextEdit();
            // This column already carries note's Visible label, and its editor must end up on the
            // note column.
            view.Columns.Add(new GridColumn { FieldName = "Remark", ColumnEdit = kept });
            EntryHelper(grid).Init(grid);
            Assert.Same(kept, view.Columns.Single(c => c.FieldName == "note").ColumnEdit);
        }

        [Fact]
        public void GridObjectHelperGivesATopLevelDummyWithoutNameOrMemberAColumn()
        {
            GridControl grid = new GridControl { Dock = DockStyle.Fill };
            GridObjectHelper helper = EntryHelper(grid);
            // A dummy has no property behind it, and its column takes the name after the "e."
            // prefix.
            helper.vFieldsAttributes.Add("e.extra", new AutoFieldsControl.StringDefinitionAttribute(label: "Extra", index: 3) { isDummy = true });
            helper.Init(grid);
            Assert.Equal("Extra", ((GridView)grid.MainView).Columns.Single(c => c.FieldName == "extra").Caption);
        }

        [Fact]
        public void GridConfigRoundTripsColumnOrderAndWidth()
        {
            GridControl grid = new GridControl { Dock = DockStyle.Fill };
            Show(grid);
            grid.DataSource = new BindingObject<Item>(new Item());
            GridView view = (GridView)grid.MainView;
            GridColumn name = view.Columns.Single(c => c.FieldName == "Name"), count = view.Columns.Single(c => c.FieldName == "Count");
            count.VisibleIndex = 0;
            name.VisibleIndex = 1;
            name.Width = 140;
            // The layout is taken with count first and name 140 wide. The values are then changed
            // so that restoring them shows.
            string layout = view.Config();
            name.VisibleIndex = 0;
            count.VisibleIndex = 1;
            name.Width = 60;
            view.Config(layout);
            Assert.Equal(new[] { 1, 0 }, new[] { name.VisibleIndex, count.VisibleIndex });
            Assert.Equal(140, name.Width);
        }

        [Fact]
        public void TreeLinkRollsChildrenUpToEveryAncestorAndParentDownToChildren()
        {
            TreeLink tree = new TreeLink { Dock = DockStyle.Fill };
            tree.OptionsView.ShowCheckBoxes = true;
            Show(tree);
            // Push makes a node the parent of the following AddNode calls, and Pop goes back up.
            // This gives Timber with C24 and Glulam, and Glulam with GL24h and GL28h.
            TreeListNode timber = tree.AddNode("Timber");
            tree.Push(timber);
            TreeListNode c24 = tree.AddNode("C24"), glulam = tree.AddNode("Glulam");
            tree.Push(glulam);
            TreeListNode gl24h = tree.AddNode("GL24h"), gl28h = tree.AddNode("GL28h");
            tree.Pop();
            tree.Pop();
            // With one of two children checked, the parent and every ancestor above it are
            // indeterminate.
            gl24h.Checked = true;
            Assert.Equal(new[] { CheckState.Indeterminate, CheckState.Indeterminate }, new[] { glulam.CheckState, timber.CheckState });
            gl28h.Checked = true;
            Assert.Equal(new[] { CheckState.Checked, CheckState.Indeterminate }, new[] { glulam.CheckState, timber.CheckState });
            c24.Checked = true;
            Assert.Equal(CheckState.Checked, timber.CheckState);
            // Unchecking a parent clears all of its descendants.
            timber.Checked = false;
            Assert.False(c24.Checked || glulam.Checked || gl24h.Checked || gl28h.Checked);
        }

        [Fact]
        public void UIDataInterfaceShowUnitsScalesAUnitSpinEditByItsUnit()
        {
            SpinEdit spin = new SpinEdit { Unit = "len" };
            spin.Properties.MinValue = 0.5m;
            spin.Properties.MaxValue = 10m;
            // This text has no closing bracket, so its unit tag must be left as it is.
            Label unclosed = new Label { Text = "Width [len", Top = 30 };
            UIDataInterface panel = new UIDataInterface { Dock = DockStyle.Fill };
            panel.Controls.Add(spin);
            panel.Controls.Add(unclosed);
            Show(panel);
            // Unit type len is shown in mm and scaled by 1000, so the limits 0.5 and 10 become 500
            // and 10000 and the increment comes out at 1000.
            UIDataInterface.ResetUnits(new Dictionary<string, string> { { "len", "mm" } }, new Dictionary<object, double> { { "len", 1000.0 } });
            panel.Bind();
            panel.ShowUnits();
            Assert.Equal(new[] { 1000m, 500m, 10000m }, new[] { spin.Properties.Increment, spin.Properties.MinValue, spin.Properties.MaxValue });
            Assert.Equal("Width [len", unclosed.Text);
        }

        [Fact]
        public void UIDataInterfaceSendsOneOnChangePerFieldEditedWithinDelay()
        {
            TextEdit first = new TextEdit { FieldName = "first" }, second = new TextEdit { FieldName = "second", Top = 30 };
            UIDataInterface panel = new UIDataInterface { Delay = 100, Dock = DockStyle.Fill };
            panel.Controls.Add(first);
            panel.Controls.Add(second);
            List<string> changes = new List<string>();
            panel.OnChange += (s, e) => changes.Add(e.fieldName);
            Show(panel);
            // Edits to one field within Delay of each other give a single change, sent later.
            first.Text = "1";
            first.Text = "12";
            Assert.Empty(changes);
            // Editing another field sends the first field's pending change at once.
            second.Text = "x";
            Assert.Equal(new[] { "first" }, changes);
            // 400 ms is well past the Delay of 100, so the second field's change is sent too.
            Pump(400);
            Assert.Equal(new[] { "first", "second" }, changes);
        }

        [Fact]
        public void ControlUtiFindsControlsTwoLevelsDownByTypeAndName()
        {
            Panel outer = new Panel(), inner = new Panel();
            Button deep = new Button { Name = "deep" }, near = new Button { Name = "near" };
            inner.Controls.Add(deep);
            outer.Controls.Add(inner);
            outer.Controls.Add(near);
            form.Controls.Add(outer);
            // deep sits two levels below the form, inside inner, and is expected before near.
            Assert.Equal(new[] { deep, near }, form.ControlsOfType<Button>());
            Assert.Same(deep, form.FindControl<Button>("deep"));
            // The name matches here, but the type does not.
            Assert.Null(form.FindControl<Label>("deep"));
        }
    }
}
