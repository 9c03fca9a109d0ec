/*
 * A WinForms control built on a DevExpress panel that draws a scene supplied by the Draw event,
 * lets the user pan, zoom, rotate and select shapes with the mouse, and reports selections through
 * SelectedChanged. Each paint calls Draw with a DrawArgs whose plot is either a bitmap plotter,
 * whose output is cached in fbmp until Refresh drops it, or an OpenGL-style plotter when useSolid
 * is set. During drawing, DrawArgs.AddShape records each shape in _tag and, through the
 * IShapeCollector plotters, collects the shape's projected polygons. getShapeUnderMouse and
 * getShapesInRect later hit-test against those polygons. Pan and zoom build up in transf_.
 * Rotation uses rotationX/rotationY about pvtCenter. The mouse handlers keep the drag state that
 * the paint code reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DaltaraMath;

namespace TeltaZo
{
    public class DrawPanel : DevExpress.XtraEditors.XtraUserControl
    {
        #region campi
        /// <summary>
        /// Pivot for rotation, the midpoint of the drawn bounds; null until a measuring pass in
        /// DrawToBitmap or a middle-button press computes it, and rotateTransf stays identity while
        /// it is null.
        /// </summary>
        private Point3d pvtCenter;
        private Point3d pvtView;
        /// <summary>
        /// Cached rendering of the non-solid path; a paint rebuilds it only when it is null, so
        /// every change that must show has to go through redrawBitmap or Refresh first.
        /// </summary>
        private System.Drawing.Bitmap fbmp;
        /// <summary>
        /// Accumulated pan and zoom: the mouse wheel multiplies in a scale about the cursor,
        /// releasing a right drag multiplies in its translation, and Reset replaces it with a new
        /// transform.
        /// </summary>
        private Transform2d transf_;
        private System.Windows.Forms.MouseButtons mouseButtonDown;
        private bool isClick;
        private Point? mouseDownPoint = null;
        /// <summary>
        /// Offset in screen pixels (Y down) from mouseDownPoint to the cursor during a drag; the
        /// code negates Y wherever it goes into a plot transform, whose Y axis points up.
        /// </summary>
        private System.Drawing.Point mouseLastSourcePoint;
        /// <summary>
        /// Shapes registered during the last draw, keyed by the shape's nameId; entries whose shape
        /// was not re-registered are removed after drawing.
        /// </summary>
        private Dictionary<string, ShapeInfo> _tag;
        private List<ShapeInfo> _selected;
        /// <summary>
        /// Extent that the plot reported after the last draw; the middle button starts a rotation
        /// only once both bounds are set.
        /// </summary>
        private Point3d boundsMin;
        private Point3d boundsMax;
        private Color backCol = DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinMaskColor;
        /// <summary>
        /// Rotation angles captured when the middle button goes down; a non-null rtOld is what
        /// marks a rotation drag in MouseMove, and MouseUp clears both.
        /// </summary>
        private Angle rtOld;
        private Angle rtyOld;
        private Angle rotationX;
        private Angle rotationY;
        /// <summary>
        /// When true, a right-button pan shifts the cached bitmap by the drag offset without
        /// rendering again; in solid mode the offset is left out of the transform until the button
        /// is released.
        /// </summary>
        private bool fastMove_;
        public bool fastMove
        {
            get { return fastMove_; }
            set { fastMove_ = value; }
        }
        private System.Drawing.Drawing2D.SmoothingMode smoothingMode_ = System.Drawing.Drawing2D.SmoothingMode.None;
        public System.Drawing.Drawing2D.SmoothingMode smoothingMode
        {
            get { return smoothingMode_; }
            set { smoothingMode_ = value; }
        }
        /// <summary>
        /// Depth range handed to the solid plotter at construction; the constructor sets it to
        /// -1000..1000.
        /// </summary>
        public Point3d pivot;
        public double zMin;
        public double zMax;
        private System.Drawing.Size lastSize;
        /// <summary>
        /// Fitted X/Y rectangle of the rotated scene; read only through lastFull, which ignores it
        /// once the panel size differs from lastSize.
        /// </summary>
        private DRect lastFull_;
        private bool useSolid_ = false;
        private bool lockView_ = false;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Forwards to the inner panel, which is created in InitializeComponent, so it must not be
        /// read before the constructor has run.
        /// </summary>
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get { return this.panelControl1.BorderStyle; }
            set {this.panelControl1.BorderStyle = value; }
        }

        /// <summary>
        /// Chooses the rendering path in DrawToBitmap: false uses the cached bitmap, true draws
        /// each paint through PlotGLCollector.
        /// </summary>
        public bool useSolid
        {
            get { return useSolid_; }
            set { useSolid_ = value; }
        }
        /// <summary>
        /// When true, MouseDown, MouseUp and the wheel return at once, so no pan, zoom, rotation or
        /// click selection starts, while hover highlighting in MouseMove still runs if canSelect is
        /// set.
        /// </summary>
        public bool lockView
        {
            get { return lockView_; }
            set { lockView_ = value; }
        }
        public Transform2d transf
        {
            get { return transf_; }
        }
        private bool userInteracting_;
        /// <summary>
        /// True from a right or middle button press until MouseUp; while it is set,
        /// ShapeInfo.AddShape collects no polygons, so hit testing sees empty polygon lists until a
        /// draw runs with it false.
        /// </summary>
        public bool userInteracting
        {
            get { return userInteracting_; }
            private set { userInteracting_ = value; }
        }

        public bool autoCentrate
        {
            get { return useSolid; }
            set { }
        }
        public Point3d viewPoint
        {
            get { return pvtView; }
            // Null or infinite points are ignored. Clearing lastFull_ makes the next solid draw
            // fit the scene again. With rotation enabled the point is not stored: its angles
            // become rotationX/rotationY, which rotateTransf compares with the angles of the
            // stored view point.
            set {
                // controllo di singolarità
                if (ReferenceEquals(value, null) || value.isInfinite) return;
                lastFull_ = null;
                Angle rty, rt;
                value.getAngles(out rty, out rt);
                if (!canRotate)
                {
                    pvtView = value;
                }
                else
                {
                    // Clearing the snapshot ends any middle-button rotation drag so that MouseMove
                    // does not overwrite the new angles.
                    rtOld = null;
                    rtyOld = null;
                    rotationX = rt;
                    rotationY = rty;
                }
                Refresh();
            }
        }
        #endregion campi
        #region impost
        public bool canSelect { get; set; }

        public bool canRotate { get; set; }


        /// <summary>
        /// The mouse events are forwarded to the inner panel, which fills the control and is the
        /// one that receives the input.
        /// </summary>
        public event MouseEventHandler MouseClick
        {
            add
            {
                this.panelControl1.MouseClick += value;
            }
            remove
            {
                this.panelControl1.MouseClick -= value;
            }
        }
        public event MouseEventHandler MouseDown
        {
            add { this.panelControl1.MouseDown += value; }
            remove { this.panelControl1.MouseDown -= value; }
        }
        public event MouseEventHandler MouseUp
        {
            add { this.panelControl1.MouseUp += value; }
            remove { this.panelControl1.MouseUp -= value; }
        }
        public event MouseEventHandler MouseMove
        {
            add { this.panelControl1.MouseMove += value; }
            remove { this.panelControl1.MouseMove -= value; }
        }

        /// <summary>
        /// The null check covers assignments made before InitializeComponent has created the inner
        /// panel.
        /// </summary>
        public System.Drawing.Color backgroundColor
        {
            get { return backCol; }
            set {
                backCol = value;
                if (this.panelControl1 != null)
                    this.panelControl1.BackColor = backCol;
            }
        }

        /// <summary>
        /// Fields are set before InitializeComponent because the inner panel's handlers read them;
        /// the wheel handler is subscribed here because the designer code does not wire it.
        /// </summary>
        public DrawPanel()
        {
            transf_ = new Transform2d();
            _tag = new Dictionary<string, ShapeInfo>();
            _selected = new List<ShapeInfo>();
            rotationX = new Angle(0, Angle.Deg);
            rotationY = new Angle(0, Angle.Deg);
            smoothingMode_ = System.Drawing.Drawing2D.SmoothingMode.None;
            zMin = -1000;
            zMax = 1000;
            pvtView = new Point3d(0, 0, 20);
            InitializeComponent();
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl1.BackColor = backCol;
            this.panelControl1.MouseWheel += panelControl1_MouseWheel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A hand cursor signals that the view can be dragged; a locked view keeps the default
            // cursor.
            this.panelControl1.Cursor = !lockView ? Cursors.Hand : Cursors.Default;
        }

        #endregion 
        #region snippets

        /// <summary>
        /// Moves pvtCenter to the origin, rotates about Y and X by the difference between the
        /// current rotation and the angles of the stored view point, then moves back. When
        /// rotationX and rotationY equal those angles, both rotations are by zero.
        /// </summary>
        public Transform3d rotateTransf
        {
            get
            {
                if (ReferenceEquals(pvtCenter, null) || pvtCenter.isInfinite) return Transform3d.NewTransform3d();

                Angle rty, rt;
                viewPoint.getAngles(out rty, out rt);

                var tr = Transform3d.ByTranslation(-pvtCenter) * Transform3d.ByRotationY(rotationY - rty) *
                    Transform3d.ByRotationX(rotationX - rt) * Transform3d.ByTranslation(pvtCenter);

                return tr;
            }
        }
        public Transform3d lastTransf
        {
            get
            {
                // The screen transform of the last solid draw: lastFull fitted into the panel,
                // with Math.Min(width, height) / 20 as the margin argument (integer division, e.g.
                // 15 for a 400×300 panel), followed by the pan/zoom in transf_. Without a fitted
                // rectangle only transf_ applies.
                return new Transform3d((ReferenceEquals(lastFull, null) ? new Transform2d() : Transform2d.Fit(lastFull, new DRect(0, 0, this.panelControl1.Width, this.panelControl1.Height), Math.Min(this.panelControl1.Width, this.panelControl1.Height) / 20, true, 0, 0)) * transf_);
            }
        }

        private DRect lastFull
        {
            // Returns the cached rectangle only if the panel still has the size it had when the
            // rectangle was stored, so a resize forces a fresh fit.
            get { if (!ReferenceEquals(lastFull_, null)) if (lastSize.Width == this.panelControl1.Width && lastSize.Height == this.panelControl1.Height) return lastFull_; return null; }
            set { lastSize = new Size(this.panelControl1.Width, this.panelControl1.Height); lastFull_ = value; }
        }
        #endregion
        #region disegno
        /// <summary>
        /// Renders the scene through func with the plotter chosen by useSolid, records the plot's
        /// bounds in boundsMin/boundsMax, and then drops tag entries that lost their shape.
        /// </summary>
        private void DrawToBitmap(System.Drawing.Graphics g, System.Action<DrawArgs> func)
        {
            if (!useSolid)
            {
                if (fbmp == null)
                {
                    // sul primo disegno crea la bitmap e i bookmark degli oggetti
                    fbmp = GeoFunc.createBitmap(this.panelControl1.Width, this.panelControl1.Height, g);
                    PlotBitmapCollector plot = new PlotBitmapCollector(fbmp, this.ForeColor);
                    try
                    {
                        plot.font = this.Font;
                        plot.smoothingMode = this.smoothingMode;
                        // Without fastMove, a right drag is applied inside the plot transform (Y
                        // negated for the upward axis), so the bitmap is rendered again at the
                        // panned position; with fastMove the translation is zero here and the
                        // offset is applied in DrawImage below.
                        plot.transf = new Transform3d(transf_) * plot.transf * new Transform3d(Transform2d.ByTranslation(
                            fastMove || mouseButtonDown != MouseButtons.Right ? 0 : mouseLastSourcePoint.X,
                            fastMove || mouseButtonDown != MouseButtons.Right ? 0 : -mouseLastSourcePoint.Y));

                        DrawArgs args = new DrawArgs { panel = this };
                        args.width = this.panelControl1.Width;
                        args.height = this.panelControl1.Height;
                        args.plot = plot;
                        func(args);
                        // Bounds are read before the finally block disposes the plotter.
                        boundsMin = plot.min;
                        boundsMax = plot.max;
                    }
                    finally
                    {
                        if (plot != null) plot.Dispose();
                    }
                }
                // Only with fastMove during a right drag is the cached image shifted; e.g.
                // dragging 30 px right and 10 px down draws it at (30, 10) with no rendering.
                int px = fastMove && mouseButtonDown == MouseButtons.Right ? mouseLastSourcePoint.X : 0;
                int py = fastMove && mouseButtonDown == MouseButtons.Right ? mouseLastSourcePoint.Y : 0;
                g.DrawImage(fbmp, px, py);
            }
            else
            {
                // Double buffering is turned off once the solid path runs, and nothing turns it
                // back on.
                this.DoubleBuffered = false;
                PlotGLCollector plot = new PlotGLCollector(this, g, this.panelControl1.Width, this.panelControl1.Height, zMin, zMax);
                try
                {
                    plot.font = this.Font;
                    plot.foreColor = this.ForeColor;
                    plot.lighting = true;
                    // PlotGLCollector.transf adds rotateTransf, zoom, pan and the right-drag offset;
                    // when rotating, the fit is prepended below; otherwise only the view point
                    // projection is given here.
                    plot.transf = canRotate ? Transform3d.NewTransform3d() : Transform3d.ByViewPoint(viewPoint);
                    DrawArgs args = new DrawArgs { panel = this };
                    args.width = this.panelControl1.Width;
                    args.height = this.panelControl1.Height;
                    args.plot = plot;
                    if (canRotate)
                    {
                        // A rotated draw needs a pivot and a fitted rectangle, so a measuring pass
                        // through PlotNoDraw runs first whenever either is missing.
                        if (ReferenceEquals(pvtCenter, null) || ReferenceEquals(lastFull, null))
                        {
                            PlotNoDraw noDraw = new PlotNoDraw();
                            noDraw.transf = rotateTransf;
                            args.plot = noDraw;
                            func(args);
                            // A scene that reports no extent has nothing to fit, so the paint
                            // stops here without drawing.
                            if (noDraw.min.isInfinite) return;
                            if (ReferenceEquals(pvtCenter, null))
                            {
                                // rotateTransf depends on pvtCenter, so after the pivot is set the
                                // scene is measured again with the now-centred rotation before the
                                // rectangle is taken.
                                pvtCenter = (noDraw.min + noDraw.max) * 0.5;
                                noDraw.transf = rotateTransf;
                                args.plot = noDraw;
                                func(args);
                            }
                            if (ReferenceEquals(lastFull, null))
                                lastFull = new DRect(noDraw.min.X, noDraw.min.Y, noDraw.max.X, noDraw.max.Y);
                        }
                        args.plot = plot;
                        // Same fit as in lastTransf: e.g. a 400×300 panel gives a margin argument
                        // of 15, and the fit is placed before the plotter's own transform.
                        plot.transf = new Transform3d(Transform2d.Fit(lastFull, new DRect(0, 0, this.panelControl1.Width, this.panelControl1.Height), Math.Min(this.panelControl1.Width, this.panelControl1.Height) / 20, true, 0, 0)) * plot.transf;
                    }
                    func(args);
                    boundsMin = plot.min;
                    boundsMax = plot.max;
                    if (AfterDraw != null)
                    {
                        // Flushes pending output before AfterDraw handlers draw on top through the
                        // same plotter.
                        plot.Flush();
                        AfterDraw(this, new AfterDrawArgs { panel = this, plot = plot, width = this.panelControl1.Width, height = this.panelControl1.Height });
                    }
                }
                finally
                {
                    if (plot != null) plot.Dispose();
                }
            }
            foreach (KeyValuePair<string, ShapeInfo> kv in ReflectUti.Secure(_tag.Where(x => x.Value.shape == null)))
                _tag.Remove(kv.Key);
        }

        private void panelControl1_Paint(object sender, PaintEventArgs e)
        {
            // Without a Draw handler nothing is rendered and the registered shapes are left as
            // they are.
            if (Draw == null) return;
            // Every shape is cleared first. Only shapes that AddShape re-registers during the draw
            // get one back, and the rest are removed afterwards. A paint from the cached bitmap
            // draws no shape, so it clears none.
            if (useSolid || fbmp == null)
                foreach (ShapeInfo info in _tag.Values)
                    info.shape = null;
            DrawToBitmap(e.Graphics, drawShapes);
            foreach (KeyValuePair<string, ShapeInfo> kv in ReflectUti.Secure(_tag.Where(x => x.Value.shape == null)))
                _tag.Remove(kv.Key);

            // Overlays the rubber-band selection rectangle while the left button is being dragged.
            if (mouseDownPoint.HasValue && mouseButtonDown == MouseButtons.Left)
            {
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(this.panelControl1.Width, this.panelControl1.Height);
                try
                {
                    System.Drawing.Point down = mouseDownPoint.Value;
                    // The start point is converted to Y-up coordinates by subtracting it from the
                    // panel height, e.g. a press at y = 50 on a 300 px panel becomes 250; the end
                    // adds the drag offset with Y negated.
                    Point2d pmoveS = new Point2d(down.X, this.panelControl1.Height - down.Y);
                    Point2d pmoveE = pmoveS + new Point2d(mouseLastSourcePoint.X, -mouseLastSourcePoint.Y);
                    // Dragging leftwards selects only shapes wholly inside (blue frame); dragging
                    // rightwards selects any shape it touches (green frame).
                    bool allInside = pmoveS.X > pmoveE.X;
                    // disegno rettangolo di selezione
                    PlotBitmap plot = new PlotBitmap(bmp, Color.White);
                    try
                    {
                        plot.style.SetPen(allInside ? Color.Blue : Color.Green, 1);
                        plot.Rectangle(pmoveS, pmoveE, true);
                    }
                    finally
                    {
                        if (plot != null) plot.Dispose();
                    }
                    System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix();
                    // The overlay bitmap is blended at 30% of its alpha.
                    colorMatrix.Matrix33 = 0.3f;
                    using (System.Drawing.Imaging.ImageAttributes att = new System.Drawing.Imaging.ImageAttributes())
                    {
                        att.SetColorMatrix(colorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                        e.Graphics.DrawImage(bmp, new System.Drawing.Rectangle(0, 0, this.panelControl1.Width, this.panelControl1.Height), 0, 0, this.panelControl1.Width, this.panelControl1.Height, System.Drawing.GraphicsUnit.Pixel, att);
                    }
                }
                finally
                {
                    bmp.Dispose();
                }
            }
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Refresh drops the cached bitmap, so the next paint creates one at the new panel
            // size.
            Refresh();
        }
        /// <summary>
        /// Disposes and forgets the cached bitmap so that the next paint renders it again; it has
        /// no effect when nothing is cached.
        /// </summary>
        private void redrawBitmap()
        {
            if (fbmp == null) return;

            fbmp.Dispose();
            fbmp = null;
        }
        /// <summary>
        /// Clears pan, zoom and any pending drag offset; rotation and the fitted rectangle are
        /// kept.
        /// </summary>
        public void Reset()
        {
            transf_ = new Transform2d();
            mouseLastSourcePoint = new System.Drawing.Point();
            this.Refresh();
        }

        public override void Refresh()
        {
            // The cache must be dropped before the base refresh, since the repaint it triggers
            // draws from fbmp if it exists.
            redrawBitmap();
            base.Refresh();
        }

        private void drawShapes(DrawArgs args)
        {
            Draw(this, args);
        }

        #endregion 
        #region mouse
        /// <summary>
        /// Starts an interaction: the left button starts a click or rubber-band selection, the
        /// right button a pan, and the middle button a rotation. Each captures the mouse so that
        /// moves and the release arrive even outside the panel.
        /// </summary>
        private void DrawPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (lockView) return;
            mouseButtonDown = e.Button;
            isClick = true;
            switch (e.Button)
            {
                case MouseButtons.Left:
                    mouseDownPoint = e.Location;
                    mouseLastSourcePoint = new System.Drawing.Point();
                    this.panelControl1.Capture = true;
                    break;
                case MouseButtons.Right:
                    mouseDownPoint = e.Location;
                    mouseLastSourcePoint = new System.Drawing.Point();
                    this.panelControl1.Capture = true;
                    this.panelControl1.Cursor = Cursors.SizeAll;
                    userInteracting = true;
                    if (BeginUserInteracting != null)
                        BeginUserInteracting(this, EventArgs.Empty);
                    break;
                case MouseButtons.Middle:
                    // Rotation needs a previous draw; a measuring pass computes the pivot, and the
                    // current angles are stored as the base that MouseMove rotates from.
                    if (canRotate && !ReferenceEquals(boundsMin, null) && !ReferenceEquals(boundsMax, null))
                    {
                        mouseDownPoint = e.Location;
                        this.panelControl1.Capture = true;
                        this.panelControl1.Cursor = Cursors.Hand;
                        PlotNoDraw plot = new PlotNoDraw();
                        plot.font = this.Font;
                        DrawArgs args = new DrawArgs { panel = this };
                        args.width = this.panelControl1.Width;
                        args.height = this.panelControl1.Height;
                        args.plot = plot;
                        Draw(this, args);
                        pvtCenter = (plot.min + plot.max) * 0.5;
                        rtOld = rotationX;
                        rtyOld = rotationY;
                        userInteracting = true;
                        if (BeginUserInteracting != null)
                            BeginUserInteracting(this, EventArgs.Empty);
                    }
                    break;
            }
        }
        /// <summary>
        /// Handles hover highlighting, rubber-band selection, rotation and drag offsets, checked in
        /// that order; the hover branch and a rotation step return early.
        /// </summary>
        private void DrawPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (canSelect)
            {
                // With no button held, or with the view locked, the shape under the cursor becomes
                // the single selected entry and the bitmap is rendered again only when that shape
                // changes.
                if (!mouseDownPoint.HasValue || lockView)
                {
                    ShapeInfo selectedPlotInfo = getShapeUnderMouse(e.Location);
                    this.Cursor = selectedPlotInfo != null ? Cursors.Hand : Cursors.Default;
                    if ((selectedPlotInfo != null && (_selected == null || _selected.Count == 0 || _selected[0] != selectedPlotInfo))
                        || (selectedPlotInfo == null && _selected != null && _selected.Count > 0))
                    {
                        if (_selected == null) _selected = new List<ShapeInfo>();
                        _selected.Clear();
                        _selected.Add(selectedPlotInfo);
                        redrawBitmap();
                        this.panelControl1.Invalidate();
                    }
                    return;
                }
                if (mouseDownPoint.HasValue && mouseButtonDown == MouseButtons.Left)
                {
                    System.Drawing.Point down = mouseDownPoint.Value;
                    Point2d pmoveS = new Point2d(down.X, this.panelControl1.Height - down.Y);
                    Point2d pmoveE = pmoveS + new Point2d(mouseLastSourcePoint.X, -mouseLastSourcePoint.Y);
                    DRect mvrectR = new DRect(pmoveS, pmoveE);
                    bool allInside = pmoveS.X > pmoveE.X;
                    // The selection follows the rectangle live; the rectangle is rebuilt from the
                    // stored offset, so it trails the cursor by one move.
                    _selected = getShapesInRect(mvrectR, allInside).ToList();
                    this.panelControl1.Invalidate();
                }
            }
            // Without fastMove every move renders again, since the pan offset is part of the plot
            // transform.
            if (!fastMove) redrawBitmap();
            if (!ReferenceEquals(pvtCenter, null) && !ReferenceEquals(rtOld, null))
            {
                if (mouseDownPoint.HasValue)
                {
                    // Both axes are divided by the control width, so a drag of half the width (200
                    // px on a 400 px control) gives 1.0, i.e. a 180° rotation; moving right lowers
                    // rotationY and moving down lowers rotationX.
                    double dx = 2.0 * (e.X - mouseDownPoint.Value.X) / this.Width;
                    double dy = 2.0 * (e.Y - mouseDownPoint.Value.Y) / this.Width;
                    rotationX = rtOld - new Angle(180, Angle.Deg) * dy;
                    rotationY = rtyOld - new Angle(180, Angle.Deg) * dx;
                    this.panelControl1.Invalidate();
                    return;
                }
            }
            if (mouseDownPoint.HasValue)
            {
                mouseLastSourcePoint.X = e.X - mouseDownPoint.Value.X;
                mouseLastSourcePoint.Y = e.Y - mouseDownPoint.Value.Y;
                // A movement up to 3 px on each axis still counts as a click: (3, 2) stays a
                // click, (4, 0) does not.
                if (Math.Max(Math.Abs(mouseLastSourcePoint.X), Math.Abs(mouseLastSourcePoint.Y)) > 3)
                    isClick = false;
                this.panelControl1.Invalidate();
            }
        }
        /// <summary>
        /// Ends the interaction: a right drag commits its offset into transf_, a left release
        /// reports the selection, and then all drag state is reset and the view is redrawn.
        /// </summary>
        private void DrawPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (lockView) return;
            userInteracting = false;
            rtOld = null;
            rtyOld = null;
            if (EndUserInteracting != null)
                EndUserInteracting(this, EventArgs.Empty);
            this.panelControl1.Capture = false;
            this.panelControl1.Cursor = Cursors.Hand;
            if (mouseButtonDown == MouseButtons.Right)
                transf_ = transf_ * Transform2d.ByTranslation(mouseLastSourcePoint.X, -mouseLastSourcePoint.Y);
            mouseLastSourcePoint = new System.Drawing.Point();
            mouseDownPoint = null;
            if (mouseButtonDown == MouseButtons.Left)
            {
                // A click replaces the selection with the topmost shape under the cursor (possibly
                // a null entry); null entries are filtered out before the event is raised.
                if (isClick || _selected != null)
                {
                    if (isClick)
                        _selected = new List<ShapeInfo> { getShapeUnderMouse(e.Location) };
                    if (SelectedChanged != null)
                        SelectedChanged(this, new SelectedChangedArgs { selected = _selected.Where(x => x != null).Select(x => x.shape).ToList() });
                }
            }
            isClick = false;
            // The selection is not kept after the release; it lives only while the mouse is being
            // used, and the handler receives it as a copy.
            _selected = null;
            mouseButtonDown = MouseButtons.None;
            this.Refresh();
        }
        private void panelControl1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (lockView) return;
            // Zooms about the cursor: the cursor, in Y-up coordinates, is moved to the origin,
            // scaled by 1.25 on wheel up or 0.8 on wheel down, and moved back. Since 1.25 × 0.8 =
            // 1, one notch each way returns to the same scale.
            Transform2d df = Transform2d.ByTranslation(-e.X, e.Y - this.panelControl1.Height) * Transform2d.ByScale(e.Delta > 0 ? 1.25 : 0.8);
            transf_ = transf_ * (df * Transform2d.ByTranslation(e.X, this.panelControl1.Height - e.Y));
            this.Refresh();
        }
        private void panelControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Refresh();
        }
        #endregion
        #region selezione
        /// <summary>
        /// Returns the selectable shape whose polygons lie highest at the point: for each candidate
        /// the maximum plane Z under the point is taken, and the shape with the largest of these
        /// wins; e.g. overlapping faces at Z 2 and 5 pick the shape at 5. Defs.Null marks no value
        /// yet.
        /// </summary>
        private ShapeInfo getShapeUnderMouse(System.Drawing.Point p)
        {
            Point2d pt = new Point2d(p.X, this.Height - p.Y);
            ShapeInfo found = null;
            double best = Defs.Null;
            foreach (ShapeInfo info in _tag.Values.Where(x => x.shape != null && x.shape.selectable && x.dim.Contains(pt)))
            {
                double z = Defs.Null;
                foreach (PolygonInfo item in info.polygons.Where(m => m.dim.Contains(pt) && m.points.IsInside(pt)))
                {
                    // The depth comes from the polygon's plane at the 2D point; points where the
                    // plane gives an infinite result are skipped.
                    Point3d p3 = item.plane.PointAt(pt);
                    if (!p3.isInfinite)
                    {
                        if (Defs.IsNull(z) || z < p3.Z)
                            z = p3.Z;
                    }
                }
                if (!Defs.IsNull(z))
                {
                    if (Defs.IsNull(best) || best < z)
                    {
                        found = info;
                        best = z;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// In window mode (allInside) a shape is kept only if every polygon meets the rectangle
        /// with all its points inside; otherwise one polygon with any point inside is enough. A
        /// shape with no polygons keeps the starting value, so it is included in window mode only.
        /// </summary>
        private List<ShapeInfo> getShapesInRect(DRect rect, bool allInside)
        {
            List<ShapeInfo> result = new List<ShapeInfo>();
            foreach (ShapeInfo info in _tag.Values.Where(x => x.shape != null && x.shape.selectable && x.dim.Intersects(rect)))
            {
                bool inside = allInside;
                foreach (PolygonInfo item in info.polygons)
                {
                    if (allInside)
                    {
                        if (!rect.Intersects(item.dim))
                        {
                            inside = false;
                            break;
                        }
                        if (item.points.Any(pt => !rect.Contains(pt)))
                            inside = false;
                    }
                    else if (rect.Intersects(item.dim) && item.points.Any(pt => rect.Contains(pt)))
                    {
                        inside = true;
                        break;
                    }
                }
                if (inside) result.Add(info);
            }
            return result;
        }
        #endregion
        #region eventi
        public event EventHandler BeginUserInteracting;

        public event EventHandler EndUserInteracting;

        public delegate void SelectedChangedDelegate(object sender, SelectedChangedArgs e);
        public class SelectedChangedArgs : EventArgs
        {
            public List<Plot.IShape> selected;
        }
        public event SelectedChangedDelegate SelectedChanged;

        public event DrawEvent Draw;

        public event AfterDrawEvent AfterDraw;
        #endregion
        #region static
        public delegate void DrawEvent(object sender, DrawArgs e);
        public class DrawArgs : EventArgs
        {
            internal DrawPanel panel;
            public Plot plot;
            public int width;
            public int height;

            /// <summary>
            /// Invisible shapes are skipped along with their children. A nameId already present is
            /// rebound to the new shape and its polygons are collected again, so for duplicate ids
            /// the last shape drawn owns the entry.
            /// </summary>
            public void AddShape(Plot.IShape shape)
            {
                if (!shape.visible) return;
                if (!panel._tag.ContainsKey(shape.nameId))
                {
                    panel._tag.Add(shape.nameId, new ShapeInfo { panel = panel, shape = shape });
                }
                else
                {
                    panel._tag[shape.nameId].shape = shape;
                }
                panel._tag[shape.nameId].AddShape(this);
                foreach (Plot.IShape element in shape.children)
                {
                    AddShape(element);
                }
            }
        }
        public delegate void AfterDrawEvent(object sender, AfterDrawArgs e);
        public class AfterDrawArgs : EventArgs
        {
            internal DrawPanel panel;
            public Plot plot;
            public int width;
            public int height;
        }
     #endregion
        #region private interface
        private interface IShapeCollector
        {
            void SetCollector(ShapeInfo info);
        }
        #endregion
        #region classi

        /// <summary>
        /// Per-shape hit-test data: the shape, its projected polygons and their joint bounding
        /// rectangle, rebuilt on each draw of the shape.
        /// </summary>
        private class ShapeInfo
        {
            internal DrawPanel panel;
            internal Plot.IShape shape;
            internal DRect dim;
            private DrawArgs pInfo;
            internal List<PolygonInfo> polygons = new List<PolygonInfo>();

            internal bool highlighted
            {
                get
                {
                    if (shape != null) return shape.highlighted;
                    return false;
                }
            }

            /// <summary>
            /// Routes the plotter's polygon output into this entry only while the shape draws, and
            /// only when the user is not interacting; the collector is unset afterwards so that
            /// other output is not attributed to this shape.
            /// </summary>
            internal void AddShape(DrawArgs pInfo)
            {
                this.pInfo = pInfo;
                polygons.Clear();
                IShapeCollector collector = pInfo.plot as IShapeCollector;
                if (!panel.userInteracting)
                {
                    if (collector != null)
                        collector.SetCollector(this);
                }
                // The bounds are reset before drawing and grown polygon by polygon in DoPolyg
                // through DRect.Union.
                dim = Defs.Null;
                shape.Draw(pInfo.plot, state, panel.userInteracting);
                if (collector != null) collector.SetCollector(null);
            }

            private bool selected
            {
                get
                {
                    if (panel._selected != null)
                        return panel._selected.Contains(this);
                    return false;
                }
            }

            /// <summary>
            /// Combines the flags, e.g. a selected and highlighted shape gets Normal | Selected |
            /// Highlighted.
            /// </summary>
            private Plot.ShapeState state
            {
                get
                {
                    Plot.ShapeState typeOfDraw = Plot.ShapeState.Normal;
                    if (selected)
                    {
                        typeOfDraw |= Plot.ShapeState.Selected;
                    }
                    if (highlighted)
                    {
                        typeOfDraw |= Plot.ShapeState.Highlighted;
                    }
                    return typeOfDraw;
                }
            }

            /// <summary>
            /// Records a projected polygon with its plane, which getShapeUnderMouse uses for depth;
            /// polygons that are invalid or have no valid plane are ignored and do not count for
            /// hit testing.
            /// </summary>
            internal void DoPolyg(Polyg3d pol)
            {
                if (!pol.isValid) return;
                Plane plane = pol.plane;
                if (!plane.isValid) return;
                Polyg2d sido = pol.ToPolyg2d();
                DRect dim = sido.bounds;
                PolygonInfo item = new PolygonInfo();
                item.points = sido;
                item.plane = plane;
                item.dim = dim;
                polygons.Add(item);
                this.dim = DRect.Union(this.dim, dim);
            }
        }

       
        // appoggio per la misura degli oggetti disegnati
        private class PolygonInfo  
        {
             internal DRect dim;
             internal Plane plane;
             internal Polyg2d points;
        }
        
     
        // generico oggetto per il drawing effettivo, redireziona
        // DoPolyg e DoCircle dove occorre
        private class PlotBitmapCollector : PlotBitmap, IShapeCollector
        {
            /// <summary>
            /// The entry receiving polygons while a shape draws; null outside AddShape.
            /// </summary>
            private ShapeInfo collector;

            internal PlotBitmapCollector(Bitmap bitmap, Color foreColor) : base(bitmap, foreColor) { }

            void IShapeCollector.SetCollector(ShapeInfo info)
            {
                this.collector = info;
            }

            protected override void DoPolyg(Polyg3d pol)
            {
                base.DoPolyg(pol);
                if (collector == null) return;
                collector.DoPolyg(pol);
            }

            /// <summary>
            /// While collecting, a circle is drawn as a 36-sided polygon with radius / fullScale
            /// around pSource at Z 0, so it is both drawn and recorded through DoPolyg; pTarget is
            /// not used in that branch.
            /// </summary>
            protected override void DoCircle(Point2d pSource, Point3d pTarget, double radius, bool filled)
            {
                if (collector == null)
                {
                    base.DoCircle(pSource, pTarget, radius, filled);
                    return;
                }
                Polyg3d pol = Polyg2d.Circle(pSource, radius / fullScale, 36).To3d(0);
                pol.filled = filled;
                DoPolyg(pol);
            }
        }
        private class PlotGLCollector : PlotGL, IShapeCollector
        {
            private DrawPanel panel;
            private ShapeInfo collector;
            private Transform3d td_ = Transform3d.NewTransform3d();
            private Transform3d mt_ = Transform3d.NewTransform3d();

            internal PlotGLCollector(DrawPanel panel, int width, int height, double zMin, double zMax) : base(width, height, zMin, zMax)
            {
                this.panel = panel;
            }

            internal PlotGLCollector(DrawPanel panel, Graphics g, int width, int height, double zMin, double zMax) : base(g, width, height, zMin, zMax)
            {
                this.panel = panel;
            }

            /// <summary>
            /// The base plotter gets the given transform, while mt_, which all the overrides below
            /// use, also includes the rotation, the pan/zoom in transf_ and, without fastMove, the
            /// live right-drag offset with Y negated.
            /// </summary>
            public override Transform3d transf
            {
                get { return td_; }
                set
                {
                    td_ = value;
                    base.transf = value;
                    Transform3d ct_ = panel.rotateTransf * td_ * new Transform3d(panel.transf_);
                    int dx = !panel.fastMove && panel.mouseButtonDown == MouseButtons.Right ? panel.mouseLastSourcePoint.X : 0;
                    int dy = !panel.fastMove && panel.mouseButtonDown == MouseButtons.Right ? -panel.mouseLastSourcePoint.Y : 0;
                    mt_ = ct_ * new Transform3d(Transform2d.ByTranslation(dx, dy));
                }
            }

            /// <summary>
            /// Inverts the full transform, so screen points map back through pan, zoom and
            /// rotation; the screen point is placed at Z 0.
            /// </summary>
            public override Point3d ScreenToWorld(Point2d p)
            {
                return mt_.Inverse().Transform(new Point3d(p.X, p.Y, 0));
            }

            public override double ScreenToWorld(double length)
            {
                return length / mt_.Scale;
            }

            public override void DoTransform(ref Point3d p)
            {
                Point3d p1 = new Point3d(p);
                base.DoTransform(ref p1);
                // Points are mapped with the full transform mt_ rather than the base plotter's
                // own.
                p = mt_.Transform(p);
            }

            public override void ReverseTransform(ref Point3d p)
            {
                p = mt_.Inverse().Transform(p);
            }

            public override double fullScale
            {
                get { return mt_.Scale; }
            }

            void IShapeCollector.SetCollector(ShapeInfo info)
            {
                collector = info;
            }

            protected override void DoPolyg(Polyg3d pol)
            {
                base.DoPolyg(pol);
                if (collector == null) return;
                collector.DoPolyg(pol);
            }
            /// <summary>
            /// Same conversion as in the bitmap collector: while collecting, a 36-sided polygon of
            /// radius / fullScale is drawn and recorded.
            /// </summary>
            protected override void DoCircle(Point2d pSource, Point3d pTarget, double radius, bool filled)
            {
                if (collector == null)
                {
                    base.DoCircle(pSource, pTarget, radius, filled);
                    return;
                }
                Polyg3d pol = Polyg2d.Circle(pSource, radius / fullScale, 36).To3d(0);
                pol.filled = filled;
                DoPolyg(pol);
            }
            // faces: lista facce che riuniscono i vertici, le facce possono avere 3 o 4 vertici
            protected override void DoPolyFace(List<Point3d> points, List<Plot.Face> faces, bool smooth = false)
            {
                base.DoPolyFace(points, faces, smooth);
                if (collector == null) return;
                // A face has three or four vertices; a negative fourth index marks a triangle.
                foreach (Plot.Face fc in faces) // per ogni faccia
                {
                    Polyg3d linea0 = new Polyg3d();
                    linea0.Add(points[fc.vertex[0]]);
                    linea0.Add(points[fc.vertex[1]]);
                    linea0.Add(points[fc.vertex[2]]);
                    if (fc.vertex[3] >= 0) // se il quarto vertice è valido
                    {
                        linea0.Add(points[fc.vertex[3]]);
                    }
                    linea0.filled = true;
                    collector.DoPolyg(linea0);
                }
            }

            public override void PolyFace(List<Point3d> points, List<Plot.Face> faces, IEnumerable<Color> verticesColor, bool smooth = false)
            {
                // The vertices are passed through DoTransform before the faces are collected, so
                // these polygons are recorded in the same screen space as the hit-test points.
                base.PolyFace(points, faces, verticesColor, smooth);
                if (collector == null) return;
                List<Point3d> ps = new List<Point3d>();
                foreach (Point3d pt in points)
                {
                    Point3d p = pt;
                    DoTransform(ref p);
                    ps.Add(p);
                }
                foreach (Plot.Face fc in faces) // per ogni faccia
                {
                    Polyg3d linea0 = new Polyg3d();
                    linea0.Add(ps[fc.vertex[0]]);
                    linea0.Add(ps[fc.vertex[1]]);
                    linea0.Add(ps[fc.vertex[2]]);
                    if (fc.vertex[3] >= 0) // se il quarto vertice è valido
                    {
                        linea0.Add(ps[fc.vertex[3]]);
                    }
                    linea0.filled = true;
                    collector.DoPolyg(linea0);
                }
            }

            /// <summary>
            /// All vertices form one filled polygon for hit testing, each passed through
            /// DoTransform first.
            /// </summary>
            public override void Draw(IEnumerable<Plot.ColoredVertex3d> coloredVertex3d)
            {
                base.Draw(coloredVertex3d);
                if (collector == null) return;
                Polyg3d linea0 = new Polyg3d();
                linea0.filled = true;

                foreach (Plot.ColoredVertex3d cv in coloredVertex3d)
                {
                    Point3d p = new Point3d(cv.p);
                    DoTransform(ref p);
                    linea0.Add(p);
                }
                collector.DoPolyg(linea0);
            }
        }
        #endregion Classi
        #region designer
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                // Also frees the cached bitmap.
                redrawBitmap();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the inner panel that fills the control, receives all painting and mouse input,
        /// and is wired to the paint, mouse and double-click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(400, 300);
            this.panelControl1.TabIndex = 0;
            this.panelControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControl1_Paint);
            this.panelControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelControl1_MouseDoubleClick);
            this.panelControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DrawPanel_MouseDown);
            this.panelControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DrawPanel_MouseMove);
            this.panelControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DrawPanel_MouseUp);
            // 
            // DrawPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "DrawPanel";
            this.Size = new System.Drawing.Size(400, 300);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
