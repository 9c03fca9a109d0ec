// Stand-in for the DevExpress grid header layout and drawing types (DevExpress.XtraGrid.Drawing,
// .Views.Grid.ViewInfo) that measure column headers, written from what GridObjectHelper calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;

namespace DevExpress.XtraGrid.Drawing
{
    /// <summary>A painter and what it draws, placed at one side of a header.</summary>
    public class DrawElementInfo
    {
        public DrawElementInfo(ObjectPainter elementPainter, ObjectInfoArgs elementInfo, StringAlignment alignment)
        {
            ElementPainter = elementPainter;
            ElementInfo = elementInfo;
            Alignment = alignment;
        }

        public ObjectPainter ElementPainter { get; }
        public ObjectInfoArgs ElementInfo { get; }
        public StringAlignment Alignment { get; }
    }

    public class DrawElementInfoCollection : Collection<DrawElementInfo>
    {
        public void Add(ObjectPainter painter, ObjectInfoArgs info) => Add(new DrawElementInfo(painter, info, StringAlignment.Far));

        /// <summary>The elements side by side: their widths added, the tallest height.</summary>
        public Size CalcMinSize(Graphics g, ref bool canDrawMore)
        {
            Size size = Size.Empty;
            foreach (DrawElementInfo e in this)
            {
                Size s = e.ElementPainter.CalcObjectMinBounds(e.ElementInfo).Size;
                size.Width += s.Width;
                size.Height = Math.Max(size.Height, s.Height);
            }
            return size;
        }
    }

    /// <summary>A header: caption, the rectangle for it, its appearance and the glyphs beside it.</summary>
    public class HeaderObjectInfoArgs : ObjectInfoArgs
    {
        public string Caption { get; set; } = string.Empty;
        public Rectangle CaptionRect { get; set; }
        public AppearanceObject Appearance { get; private set; } = new AppearanceObject();
        public DrawElementInfoCollection InnerElements { get; } = new DrawElementInfoCollection();

        public void SetAppearance(AppearanceObject appearance) { Appearance = appearance ?? new AppearanceObject(); }
    }

    public class GridColumnInfoArgs : HeaderObjectInfoArgs
    {
        public GridColumnInfoArgs(GraphicsCache cache, GridColumn column)
        {
            Cache = cache;
            Column = column;
        }

        public GridColumn Column { get; }
    }

    public class GlyphElementInfoArgs : ObjectInfoArgs
    {
        public GlyphElementInfoArgs(object imageList, int imageIndex, Image image)
        {
            ImageList = imageList;
            ImageIndex = imageIndex;
            Image = image;
        }

        public object ImageList { get; }
        public int ImageIndex { get; }
        public Image Image { get; }

        internal Image GetImage()
        {
            if (Image != null) return Image;
            // Only a WinForms ImageList is read here, so any other image-list object, such as a
            // DevExpress image collection that the real glyph info also accepts, yields no image
            // and the glyph measures as empty.
            ImageList list = ImageList as ImageList;
            return list != null && ImageIndex >= 0 && ImageIndex < list.Images.Count ? list.Images[ImageIndex] : null;
        }
    }

    /// <summary>Draws a header's image; it takes the image's size, or none without an image.</summary>
    public class GlyphElementPainter : ObjectPainter
    {
        public override Rectangle CalcObjectMinBounds(ObjectInfoArgs e)
        {
            Image image = (e as GlyphElementInfoArgs)?.GetImage();
            return image == null ? Rectangle.Empty : new Rectangle(Point.Empty, image.Size);
        }

        public override void DrawObject(ObjectInfoArgs e)
        {
            Image image = (e as GlyphElementInfoArgs)?.GetImage();
            if (image != null && e.Graphics != null) e.Graphics.DrawImage(image, e.Bounds.Location);
        }
    }

    public class SortedShapeObjectInfoArgs : ObjectInfoArgs
    {
    }

    /// <summary>Draws the sort arrow of a header in a fixed 8 by 8 box.</summary>
    public class SortedShapeObjectPainter : ObjectPainter
    {
        public override Rectangle CalcObjectMinBounds(ObjectInfoArgs e) => new Rectangle(0, 0, 8, 8);

        public override void DrawObject(ObjectInfoArgs e)
        {
            if (e.Graphics == null) return;
            Rectangle r = e.Bounds;
            e.Graphics.FillPolygon(SystemBrushes.ControlDark, new[] { new Point(r.Left, r.Bottom), new Point(r.Right, r.Bottom), new Point(r.Left + r.Width / 2, r.Top) });
        }
    }

    /// <summary>Draws a column header: 4 pixels of border and padding left and right, 3 above and below.</summary>
    public class HeaderObjectPainter : ObjectPainter
    {
        public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) => Rectangle.Inflate(client, 4, 3);

        public override void DrawObject(ObjectInfoArgs e)
        {
            HeaderObjectInfoArgs h = e as HeaderObjectInfoArgs;
            if (h == null || e.Graphics == null) return;
            e.Graphics.FillRectangle(SystemBrushes.Control, e.Bounds);
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds, Border3DStyle.RaisedInner);
            using (StringFormat format = h.Appearance.GetStringFormat())
            using (var brush = new SolidBrush(h.Appearance.Options.UseForeColor ? h.Appearance.ForeColor : SystemColors.ControlText))
                e.Graphics.DrawString(h.Caption, h.Appearance.Font, brush, h.CaptionRect, format);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridElementsPainter
    {
        public ObjectPainter SortedShape { get; } = new SortedShapeObjectPainter();
        public ObjectPainter Column { get; } = new HeaderObjectPainter();
    }

    public class GridPainter
    {
        public GridElementsPainter ElementsPainter { get; } = new GridElementsPainter();
    }

    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    /// <summary>Header infos of the columns the grid shows; null for a column not laid out.</summary>
    public class GridColumnsInfo
    {
        private readonly Dictionary<GridColumn, GridColumnInfoArgs> infos = new Dictionary<GridColumn, GridColumnInfoArgs>();

        internal void Add(GridColumnInfoArgs info) => infos[info.Column] = info;

        public GridColumnInfoArgs this[GridColumn column] => column != null && infos.TryGetValue(column, out GridColumnInfoArgs info) ? info : null;
    }

    /// <summary>The layout of a grid view's headers as the grid shows them now.</summary>
    public class GridViewInfo : Views.Base.BaseViewInfo
    {
        internal GridViewInfo(GridView view, DataGridView grid)
        {
            View = view;
            if (grid != null)
            {
                PaintAppearance.HeaderPanel.Font = grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font;
                if (grid.IsHandleCreated)
                    foreach (DataGridViewColumn c in grid.Columns)
                    {
                        Rectangle r = grid.GetColumnDisplayRectangle(c.Index, false);
                        if (r.IsEmpty || !(c.Tag is GridColumn column)) continue;
                        var info = new GridColumnInfoArgs(null, column);
                        info.Bounds = new Rectangle(r.X, 0, r.Width, grid.ColumnHeadersHeight);
                        info.InnerElements.Add(new DrawElementInfo(new GlyphElementPainter(), new GlyphElementInfoArgs(view.Images, 0, null), StringAlignment.Near));
                        if (view.CanSortColumn(column))
                            info.InnerElements.Add(Painter.ElementsPainter.SortedShape, new SortedShapeObjectInfoArgs());
                        info.SetAppearance(column.AppearanceHeader.Options.UseFont ? column.AppearanceHeader : PaintAppearance.HeaderPanel);
                        info.Caption = column.GetCaption();
                        info.CaptionRect = new Rectangle(r.X + 4, 3, Math.Max(0, r.Width - 20), Math.Max(0, grid.ColumnHeadersHeight - 6));
                        ColumnsInfo.Add(info);
                    }
            }
        }

        public GridView View { get; }
        public GraphicsInfo GInfo { get; } = new GraphicsInfo();
        public GridColumnsInfo ColumnsInfo { get; } = new GridColumnsInfo();
        public GridPainter Painter { get; } = new GridPainter();
        public GridViewAppearances PaintAppearance { get; } = new GridViewAppearances();
    }
}
