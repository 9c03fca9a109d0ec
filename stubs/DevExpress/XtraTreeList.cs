// Stand-in for the DevExpress tree list (DevExpress.XtraTreeList, .Nodes, .Columns): a control
// that paints its nodes in rows, with expand buttons, check boxes and cells, written from what
// TreeLink and the project call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Empty, Column, Button, NodeCheckBox, StateImage, SelectImage, Cell }

    public enum NodeChangeTypeEnum { Add, Expanded, CheckedState, ImageIndex }

    /// <summary>What lies at a point of the tree: the part, its node and column, and the part's bounds.</summary>
    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; } = HitInfoType.None;
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public Rectangle Bounds { get; internal set; }
    }

    public class CustomDrawNodeCheckBoxEventArgs : EventArgs
    {
        public CustomDrawNodeCheckBoxEventArgs(GraphicsCache cache, TreeListNode node, Rectangle bounds)
        {
            Cache = cache;
            Node = node;
            Bounds = bounds;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public TreeListNode Node { get; }
        public Rectangle Bounds { get; }
        public bool Handled { get; set; }
    }

    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, string cellText)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            Node = node;
            Column = column;
            CellText = cellText;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public string CellText { get; set; }
        public bool Handled { get; set; }

        /// <summary>Draws the cell text with the appearance (over its back colour, if one is set).</summary>
        public void DefaultDraw()
        {
            if (Appearance.Options.UseBackColor)
                using (var brush = new SolidBrush(Appearance.BackColor)) Graphics.FillRectangle(brush, Bounds);
            TextRenderer.DrawText(Graphics, CellText, Appearance.Font, Bounds, Appearance.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            Handled = true;
        }
    }

    public class TreeListOptionsBehavior
    {
        /// <summary>
        /// Editable is only stored, and this stub opens no in-place cell editors, unlike
        /// DevExpress.
        /// </summary>
        public bool Editable { get; set; } = true;
        public bool AllowIndeterminateCheckState { get; set; }
        /// <summary>
        /// AutoPopulateColumns is only stored, and this stub makes no columns from DataSource,
        /// unlike DevExpress.
        /// </summary>
        public bool AutoPopulateColumns { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class TreeListOptionsView
    {
        private readonly TreeList tree;
        private bool showCheckBoxes, showColumns = true, showIndicator = true, showHorzLines = true;

        internal TreeListOptionsView(TreeList tree) { this.tree = tree; }

        public bool ShowCheckBoxes { get => showCheckBoxes; set { showCheckBoxes = value; tree.LayoutChanged(); } }
        public bool ShowColumns { get => showColumns; set { showColumns = value; tree.LayoutChanged(); } }
        public bool ShowIndicator { get => showIndicator; set { showIndicator = value; tree.LayoutChanged(); } }
        public bool ShowHorzLines { get => showHorzLines; set { showHorzLines = value; tree.LayoutChanged(); } }
    }

    /// <summary>The selected nodes: the focused node, if any.</summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        private readonly TreeList tree;

        internal TreeListMultiSelection(TreeList tree) { this.tree = tree; }

        /// <summary>
        /// This holds at most the focused node, unlike DevExpress, where several nodes can be
        /// selected when multi-select is on.
        /// </summary>
        public int Count => tree.FocusedNode == null ? 0 : 1;

        public TreeListNode this[int index] => index == 0 && tree.FocusedNode != null ? tree.FocusedNode : throw new ArgumentOutOfRangeException(nameof(index));

        public IEnumerator<TreeListNode> GetEnumerator() { if (tree.FocusedNode != null) yield return tree.FocusedNode; }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// Nodes in rows, each indented by its level, with an expand button when it has children, a
    /// check box when ShowCheckBoxes is on, its image and one cell per visible column.
    /// </summary>
    public class TreeList : BaseControl
    {
        private const int LevelIndent = 18, CheckSize = 16, IndicatorWidth = 12;
        private readonly VScrollBar scrollBar = new VScrollBar { Dock = DockStyle.Right, Visible = false };
        private readonly Dictionary<int, TreeListNode> nodesById = new Dictionary<int, TreeListNode>();
        private int nextId;
        private TreeListNode focusedNode;

        public TreeList()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            OptionsView = new TreeListOptionsView(this);
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
            Selection = new TreeListMultiSelection(this);
            scrollBar.ValueChanged += (s, e) => Invalidate();
            Controls.Add(scrollBar);
        }

        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; }
        public Collection<RepositoryItem> RepositoryItems { get; } = new Collection<RepositoryItem>();
        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListMultiSelection Selection { get; }

        /// <summary>Images the nodes show by their ImageIndex.</summary>
        public ImageList SelectImageList { get; set; }

        /// <summary>The data the nodes were built from; the stand-in builds nodes only through AppendNode.</summary>
        public object DataSource { get; set; }

        public TreeListColumn FocusedColumn { get; set; }

        public TreeListNode FocusedNode
        {
            get => focusedNode;
            set
            {
                if (focusedNode == value) return;
                TreeListNode old = focusedNode;
                focusedNode = value;
                InvalidateNode(old);
                InvalidateNode(value);
            }
        }

        /// <summary>Adds a node holding nodeData (one value per column) under the node with parentNodeId, or at root level for -1.</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            TreeListNode parent = null;
            if (parentNodeId >= 0 && !nodesById.TryGetValue(parentNodeId, out parent))
                throw new ArgumentException("No node has id " + parentNodeId, nameof(parentNodeId));
            var node = new TreeListNode(nextId++, nodeData as object[] ?? new[] { nodeData });
            nodesById.Add(node.Id, node);
            TreeListNodes owner = parent == null ? Nodes : parent.Nodes;
            owner.Add(node);
            InternalNodeChanged(node, owner, NodeChangeTypeEnum.Add);
            return node;
        }

        /// <summary>Called when a node is added or its state changes; repaints the tree.</summary>
        protected virtual void InternalNodeChanged(TreeListNode node, TreeListNodes nodes, NodeChangeTypeEnum changeType)
        {
            LayoutChanged();
        }

        internal void OnNodeChanged(TreeListNode node, NodeChangeTypeEnum changeType) => InternalNodeChanged(node, node.Owner, changeType);

        /// <summary>Lets a subclass draw a node's check box itself by setting e.Handled.</summary>
        protected virtual void RaiseCustomDrawNodeCheckBox(CustomDrawNodeCheckBoxEventArgs e)
        {
        }

        /// <summary>Lets a subclass draw a cell itself by setting e.Handled.</summary>
        protected virtual void RaiseCustomDrawNodeCell(CustomDrawNodeCellEventArgs e)
        {
        }

        /// <summary>Recomputes the rows and repaints.</summary>
        public void LayoutChanged()
        {
            if (Nodes == null || Columns == null) return;
            int rows = VisibleNodes().Count();
            int page = Math.Max(1, (ClientSize.Height - HeaderHeight) / RowHeight);
            scrollBar.Visible = rows > page;
            scrollBar.Maximum = Math.Max(0, rows - 1);
            scrollBar.LargeChange = page;
            if (!scrollBar.Visible) scrollBar.Value = 0;
            Invalidate();
        }

        public void InvalidateNode(TreeListNode node)
        {
            if (node == null) return;
            int row = VisibleNodes().TakeWhile(n => n != node).Count();
            Invalidate(new Rectangle(0, HeaderHeight + (row - scrollBar.Value) * RowHeight, ClientSize.Width, RowHeight));
        }

        private int RowHeight => Math.Max(18, Font.Height + 4);

        private int HeaderHeight => OptionsView.ShowColumns ? RowHeight : 0;

        private int Left0 => OptionsView.ShowIndicator ? IndicatorWidth : 0;

        private IEnumerable<TreeListNode> VisibleNodes() => Visible(Nodes);

        private static IEnumerable<TreeListNode> Visible(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                yield return node;
                if (node.Expanded)
                    foreach (TreeListNode child in Visible(node.Nodes)) yield return child;
            }
        }

        private List<TreeListColumn> VisibleColumns() =>
            Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => c.AbsoluteIndex).ToList();

        /// <summary>The parts of one row: button, check box, image and the cell of each visible column.</summary>
        private void LayoutRow(TreeListNode node, int y, out Rectangle button, out Rectangle check, out Rectangle image, out List<KeyValuePair<TreeListColumn, Rectangle>> cells)
        {
            int x = Left0;
            cells = new List<KeyValuePair<TreeListColumn, Rectangle>>();
            button = check = image = Rectangle.Empty;
            bool first = true;
            foreach (TreeListColumn column in VisibleColumns())
            {
                int right = x + column.Width;
                if (first)
                {
                    x += node.Level * LevelIndent;
                    if (node.HasChildren) button = new Rectangle(x + 4, y + (RowHeight - 9) / 2, 9, 9);
                    x += LevelIndent;
                    if (OptionsView.ShowCheckBoxes)
                    {
                        check = new Rectangle(x, y + (RowHeight - CheckSize) / 2, CheckSize, CheckSize);
                        x += CheckSize + 2;
                    }
                    if (SelectImageList != null && node.ImageIndex >= 0 && node.ImageIndex < SelectImageList.Images.Count)
                    {
                        Size s = SelectImageList.ImageSize;
                        image = new Rectangle(x, y + (RowHeight - s.Height) / 2, s.Width, s.Height);
                        x += s.Width + 2;
                    }
                    first = false;
                }
                cells.Add(new KeyValuePair<TreeListColumn, Rectangle>(column, new Rectangle(x, y, Math.Max(0, right - x), RowHeight)));
                x = right;
            }
        }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            var hit = new TreeListHitInfo();
            if (!ClientRectangle.Contains(pt)) return hit;
            if (pt.Y < HeaderHeight)
            {
                hit.HitInfoType = HitInfoType.Column;
                return hit;
            }
            int row = (pt.Y - HeaderHeight) / RowHeight + scrollBar.Value;
            TreeListNode node = VisibleNodes().Skip(row).FirstOrDefault();
            if (node == null)
            {
                hit.HitInfoType = HitInfoType.Empty;
                return hit;
            }
            hit.Node = node;
            LayoutRow(node, HeaderHeight + (row - scrollBar.Value) * RowHeight, out Rectangle button, out Rectangle check, out Rectangle image, out var cells);
            if (button.Contains(pt)) { hit.HitInfoType = HitInfoType.Button; hit.Bounds = button; }
            else if (check.Contains(pt)) { hit.HitInfoType = HitInfoType.NodeCheckBox; hit.Bounds = check; }
            else if (image.Contains(pt)) { hit.HitInfoType = HitInfoType.SelectImage; hit.Bounds = image; }
            else
                foreach (var cell in cells)
                    if (cell.Value.Contains(pt))
                    {
                        hit.HitInfoType = HitInfoType.Cell;
                        hit.Column = cell.Key;
                        hit.Bounds = cell.Value;
                    }
            return hit;
        }

        /// <summary>A click focuses the node; on its button it expands or collapses it; on its check box it moves the check state on.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            TreeListHitInfo hit = CalcHitInfo(e.Location);
            if (hit.Node == null || e.Button != MouseButtons.Left) return;
            FocusedNode = hit.Node;
            if (hit.Column != null) FocusedColumn = hit.Column;
            if (hit.HitInfoType == HitInfoType.Button) hit.Node.Expanded = !hit.Node.Expanded;
            else if (hit.HitInfoType == HitInfoType.NodeCheckBox)
                hit.Node.CheckState = hit.Node.CheckState == CheckState.Unchecked ? CheckState.Checked
                    : hit.Node.CheckState == CheckState.Checked && OptionsBehavior.AllowIndeterminateCheckState ? CheckState.Indeterminate
                    : CheckState.Unchecked;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (scrollBar.Visible)
                scrollBar.Value = Math.Max(0, Math.Min(scrollBar.Maximum - scrollBar.LargeChange + 1, scrollBar.Value - Math.Sign(e.Delta) * 3));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutChanged();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (var cache = new GraphicsCache(g))
            {
                List<TreeListColumn> columns = VisibleColumns();
                if (OptionsView.ShowColumns)
                {
                    int x = Left0;
                    foreach (TreeListColumn column in columns)
                    {
                        var r = new Rectangle(x, 0, column.Width, HeaderHeight);
                        g.FillRectangle(SystemBrushes.Control, r);
                        ControlPaint.DrawBorder3D(g, r, Border3DStyle.RaisedInner);
                        TextRenderer.DrawText(g, column.GetCaption(), Font, r, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                        x += column.Width;
                    }
                }
                int y = HeaderHeight;
                foreach (TreeListNode node in VisibleNodes().Skip(scrollBar.Value))
                {
                    if (y > ClientSize.Height) break;
                    PaintRow(cache, node, y);
                    y += RowHeight;
                }
            }
        }

        private void PaintRow(GraphicsCache cache, TreeListNode node, int y)
        {
            Graphics g = cache.Graphics;
            LayoutRow(node, y, out Rectangle button, out Rectangle check, out Rectangle image, out var cells);
            if (OptionsView.ShowIndicator && node == focusedNode)
                g.FillPolygon(SystemBrushes.ControlText, new[] { new Point(3, y + RowHeight / 2 - 4), new Point(3, y + RowHeight / 2 + 4), new Point(8, y + RowHeight / 2) });
            if (!button.IsEmpty)
            {
                g.DrawRectangle(SystemPens.ControlDark, button);
                g.DrawLine(SystemPens.ControlText, button.Left + 2, button.Top + 4, button.Right - 2, button.Top + 4);
                if (!node.Expanded) g.DrawLine(SystemPens.ControlText, button.Left + 4, button.Top + 2, button.Left + 4, button.Bottom - 2);
            }
            if (!check.IsEmpty)
            {
                var e = new CustomDrawNodeCheckBoxEventArgs(cache, node, check);
                RaiseCustomDrawNodeCheckBox(e);
                if (!e.Handled)
                {
                    if (node.CheckState == CheckState.Indeterminate) ControlPaint.DrawMixedCheckBox(g, check, ButtonState.Checked | ButtonState.Flat);
                    else ControlPaint.DrawCheckBox(g, check, (node.Checked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
                }
            }
            if (!image.IsEmpty) g.DrawImage(SelectImageList.Images[node.ImageIndex], image);
            foreach (var cell in cells)
            {
                bool focused = node == focusedNode && (OptionsSelection.EnableAppearanceFocusedCell || cell.Key == FocusedColumn);
                g.FillRectangle(focused ? SystemBrushes.Highlight : SystemBrushes.Window, cell.Value);
                var appearance = new AppearanceObject { Font = Font, ForeColor = focused ? SystemColors.HighlightText : SystemColors.WindowText };
                var e = new CustomDrawNodeCellEventArgs(cache, cell.Value, appearance, node, cell.Key, Convert.ToString(node.GetValue(cell.Key)));
                RaiseCustomDrawNodeCell(e);
                if (!e.Handled) e.DefaultDraw();
            }
            if (OptionsView.ShowHorzLines)
                g.DrawLine(SystemPens.ControlLight, Left0, y + RowHeight - 1, ClientSize.Width, y + RowHeight - 1);
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>The child nodes of a node, or the root nodes of a tree.</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> nodes = new List<TreeListNode>();

        internal TreeListNodes(TreeList tree, TreeListNode parent)
        {
            TreeList = tree;
            ParentNode = parent;
        }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public int Count => nodes.Count;
        public TreeListNode this[int index] => nodes[index];

        internal void Add(TreeListNode node)
        {
            node.Owner = this;
            nodes.Add(node);
        }

        public IEnumerator<TreeListNode> GetEnumerator() => nodes.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => nodes.GetEnumerator();
    }

    /// <summary>A node: one value per column, its check state, children and user data.</summary>
    public class TreeListNode
    {
        private readonly object[] data;
        private CheckState checkState;
        private bool expanded;
        private int imageIndex = -1;

        internal TreeListNode(int id, object[] data)
        {
            Id = id;
            this.data = data;
        }

        internal TreeListNodes Owner { get; set; }

        public int Id { get; }
        public object Tag { get; set; }
        public TreeList TreeList => Owner?.TreeList;
        public TreeListNode ParentNode => Owner?.ParentNode;
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public bool HasChildren => nodes != null && nodes.Count > 0;

        private TreeListNodes nodes;
        public TreeListNodes Nodes => nodes ?? (nodes = new TreeListNodes(TreeList, this));

        /// <summary>A change is reported to the tree's InternalNodeChanged.</summary>
        public CheckState CheckState
        {
            get => checkState;
            set
            {
                if (checkState == value) return;
                checkState = value;
                TreeList?.OnNodeChanged(this, NodeChangeTypeEnum.CheckedState);
            }
        }

        public bool Checked
        {
            get => checkState == CheckState.Checked;
            set => CheckState = value ? CheckState.Checked : CheckState.Unchecked;
        }

        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value) return;
                expanded = value;
                TreeList?.OnNodeChanged(this, NodeChangeTypeEnum.Expanded);
            }
        }

        public int ImageIndex
        {
            get => imageIndex;
            set
            {
                if (imageIndex == value) return;
                imageIndex = value;
                TreeList?.OnNodeChanged(this, NodeChangeTypeEnum.ImageIndex);
            }
        }

        /// <summary>The value for a column.</summary>
        public object GetValue(TreeListColumn column)
        {
            int index = column.AbsoluteIndex;
            return index >= 0 && index < data.Length ? data[index] : null;
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A column of the tree: the node value it shows (by its position among the columns).</summary>
    public class TreeListColumn
    {
        private int width = 75;
        private int visibleIndex = -1;
        private string caption = string.Empty;

        internal TreeList TreeList { get; set; }

        public string FieldName { get; set; } = string.Empty;

        public string Caption
        {
            get => caption;
            set { caption = value ?? string.Empty; TreeList?.LayoutChanged(); }
        }

        public int AbsoluteIndex => TreeList?.Columns.IndexOf(this) ?? -1;

        public int Width
        {
            get => width;
            set { width = value; TreeList?.LayoutChanged(); }
        }

        /// <summary>Position among the shown columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get => visibleIndex;
            set { visibleIndex = value < 0 ? -1 : value; TreeList?.LayoutChanged(); }
        }

        public bool Visible
        {
            get => visibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? (TreeList == null ? 0 : TreeList.Columns.Select(c => c.visibleIndex).DefaultIfEmpty(-1).Max() + 1) : -1;
            }
        }

        public string GetCaption() => string.IsNullOrEmpty(caption) ? FieldName : caption;
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        private readonly TreeList tree;

        internal TreeListColumnCollection(TreeList tree) { this.tree = tree; }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn c in columns) Add(c);
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            item.TreeList = tree;
            tree.LayoutChanged();
        }

        protected override void SetItem(int index, TreeListColumn item)
        {
            this[index].TreeList = null;
            base.SetItem(index, item);
            item.TreeList = tree;
            tree.LayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].TreeList = null;
            base.RemoveItem(index);
            tree.LayoutChanged();
        }

        protected override void ClearItems()
        {
            foreach (TreeListColumn c in this) c.TreeList = null;
            base.ClearItems();
            tree.LayoutChanged();
        }
    }
}
