// Stand-in for the DevExpress editors (DevExpress.XtraEditors): WinForms controls that host a plain
// System.Windows.Forms control (TextBox, ComboBox, CheckBox ...) and keep their value in EditValue,
// with the events and protected virtuals the project uses. Written from the project's callers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public enum LabelLineOrientation { Default, Horizontal, Vertical }

    public enum LineLocation { Default, Top, Bottom, Left, Right, Center }

    public enum ImageAlignToText { None, LeftCenter, RightCenter, TopCenter, BottomCenter }

    /// <summary>Base of the stand-in controls: tooltip, and OnLoaded once the control is created.</summary>
    public class BaseControl : Control
    {
        private static readonly System.Windows.Forms.ToolTip toolTips = new System.Windows.Forms.ToolTip();
        private string toolTip;
        private bool loaded;

        /// <summary>Tooltip shown over the control and the controls it hosts.</summary>
        public string ToolTip
        {
            get => toolTip;
            set
            {
                toolTip = value;
                toolTips.SetToolTip(this, value);
                foreach (Control c in Controls) toolTips.SetToolTip(c, value);
            }
        }

        /// <summary>
        /// Only stored here. The tooltip is a plain WinForms ToolTip and shows any tags as text,
        /// whereas DevExpress formats HTML tags in the tooltip when this is True.
        /// </summary>
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; } = DefaultBoolean.Default;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (loaded || DesignMode) return;
            loaded = true;
            OnLoaded();
        }

        /// <summary>Called once, when the control is first created on its form.</summary>
        protected virtual void OnLoaded()
        {
        }
    }

    /// <summary>A control painted with an Appearance (labels, panels, buttons).</summary>
    public class BaseStyleControl : BaseControl
    {
        private BorderStyles borderStyle = BorderStyles.Default;
        private BaseStyleControlViewInfo viewInfo;

        public BaseStyleControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Appearance.Changed += (s, e) => OnAppearanceChanged();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// Never read in this stub. Borders, buttons and colours are painted with ControlPaint and
        /// system colours, whereas DevExpress paints its controls by the skin or style set in
        /// LookAndFeel.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public virtual BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                PerformLayout();
                Invalidate();
            }
        }

        protected internal BaseStyleControlViewInfo ViewInfo => viewInfo ?? (viewInfo = CreateViewInfo());

        protected virtual BaseStyleControlViewInfo CreateViewInfo() => new BaseStyleControlViewInfo(this);

        internal virtual void OnAppearanceChanged() => Invalidate();

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty)
                using (var brush = new SolidBrush(Appearance.BackColor))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
        }

        /// <summary>Border width for a style: none; a 1-pixel line for the flat ones; else 2 pixels.</summary>
        internal static int BorderWidth(BorderStyles style) =>
            style == BorderStyles.NoBorder ? 0
            : style == BorderStyles.Simple || style == BorderStyles.Flat || style == BorderStyles.HotFlat || style == BorderStyles.UltraFlat ? 1 : 2;

        internal static void DrawBorder(Graphics g, Rectangle r, BorderStyles style)
        {
            int w = BorderWidth(style);
            if (w == 0) return;
            if (style == BorderStyles.Style3D) ControlPaint.DrawBorder3D(g, r, Border3DStyle.Sunken);
            else if (w == 2) ControlPaint.DrawBorder3D(g, r, Border3DStyle.Etched);
            else ControlPaint.DrawBorder(g, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        internal Color PaintForeColor => Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty ? Appearance.ForeColor : ForeColor;
        internal Font PaintFont => Appearance.Options.UseFont ? Appearance.Font : Font;
    }

    /// <summary>Text label: sizes itself to its text (AutoSizeMode) and can draw a line.</summary>
    public class LabelControl : BaseStyleControl
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        private bool allowHtmlString, lineVisible, sizing, useMnemonic = true;
        private LineLocation lineLocation;
        private LabelLineOrientation lineOrientation;

        public LabelControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            BorderStyle = BorderStyles.NoBorder;
        }

        protected override Size DefaultSize => new Size(63, 13);

        protected new LabelControlViewInfo ViewInfo => (LabelControlViewInfo)base.ViewInfo;

        protected override BaseStyleControlViewInfo CreateViewInfo() => new LabelControlViewInfo(this);

        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; AdjustSize(); }
        }

        /// <summary>
        /// Here this only resizes and repaints. OnPaint draws the text plain, with any tags
        /// showing, whereas DevExpress renders the HTML tags when this is true.
        /// </summary>
        public bool AllowHtmlString
        {
            get => allowHtmlString;
            set { allowHtmlString = value; AdjustSize(); Invalidate(); }
        }

        /// <summary>Whether an ampersand marks the next letter as a mnemonic instead of showing.</summary>
        public bool UseMnemonic
        {
            get => useMnemonic;
            set { useMnemonic = value; AdjustSize(); Invalidate(); }
        }

        public bool LineVisible
        {
            get => lineVisible;
            set { lineVisible = value; Invalidate(); }
        }

        public LineLocation LineLocation
        {
            get => lineLocation;
            set { lineLocation = value; Invalidate(); }
        }

        public LabelLineOrientation LineOrientation
        {
            get => lineOrientation;
            set { lineOrientation = value; Invalidate(); }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            ViewInfo.UpdatePaintAppearance();
            Size size = ViewInfo.CalcSizeByTextSize(ViewInfo.CalcTextSize(ViewInfo.DisplayText, UseMnemonic, AutoSizeMode, proposedSize.Width));
            size.Width += Padding.Horizontal;
            size.Height += Padding.Vertical;
            return size;
        }

        /// <summary>
        /// Horizontal fits width and height to the text; Vertical keeps the width and fits the
        /// height; Default is Vertical when docked to fill a width, else Horizontal.
        /// </summary>
        private void AdjustSize()
        {
            if (sizing || AutoSizeMode == LabelAutoSizeMode.None) return;
            bool vertical = AutoSizeMode == LabelAutoSizeMode.Vertical
                || AutoSizeMode == LabelAutoSizeMode.Default && (Dock == DockStyle.Top || Dock == DockStyle.Bottom || Dock == DockStyle.Fill);
            sizing = true;
            try
            {
                if (vertical) Height = GetPreferredSize(new Size(Width, 0)).Height;
                else Size = GetPreferredSize(Size.Empty);
            }
            finally { sizing = false; }
        }

        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);
            AdjustSize();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            AdjustSize();
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            AdjustSize();
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);
            AdjustSize();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (AutoSizeMode == LabelAutoSizeMode.Vertical) AdjustSize();
        }

        internal override void OnAppearanceChanged()
        {
            AdjustSize();
            base.OnAppearanceChanged();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            DrawBorder(e.Graphics, r, BorderStyle == BorderStyles.Default ? BorderStyles.NoBorder : BorderStyle);
            int bw = BorderWidth(BorderStyle == BorderStyles.Default ? BorderStyles.NoBorder : BorderStyle);
            r = new Rectangle(r.X + bw + Padding.Left, r.Y + bw + Padding.Top,
                r.Width - 2 * bw - Padding.Horizontal, r.Height - 2 * bw - Padding.Vertical);
            ViewInfo.Calc(r);
            AppearanceObject a = ViewInfo.PaintAppearance;
            string text = ViewInfo.DisplayText;
            TextFormatFlags flags = TextFormatFlags.NoPadding | (UseMnemonic ? TextFormatFlags.Default : TextFormatFlags.NoPrefix)
                | (a.TextOptions.WordWrap == WordWrap.NoWrap || AutoSizeMode == LabelAutoSizeMode.Horizontal ? TextFormatFlags.SingleLine : TextFormatFlags.WordBreak)
                | (a.TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter
                    : a.TextOptions.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left)
                | (a.TextOptions.VAlignment == VertAlignment.Center ? TextFormatFlags.VerticalCenter
                    : a.TextOptions.VAlignment == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.Top);
            TextRenderer.DrawText(e.Graphics, text, a.Font, r, Enabled ? a.ForeColor : SystemColors.GrayText, flags);
            if (LineVisible) DrawLine(e.Graphics, r, text, a.Font);
            base.OnPaint(e);
        }

        /// <summary>The line runs beside the text (or across an empty label), at LineLocation.</summary>
        private void DrawLine(Graphics g, Rectangle r, string text, Font font)
        {
            int textWidth = string.IsNullOrEmpty(text) ? 0 : TextRenderer.MeasureText(text, font).Width + 4;
            using (var pen = new Pen(SystemColors.ControlDark))
            {
                if (LineOrientation == LabelLineOrientation.Vertical)
                {
                    int x = LineLocation == LineLocation.Left ? r.Left : LineLocation == LineLocation.Right ? r.Right - 1 : r.Left + r.Width / 2;
                    g.DrawLine(pen, x, r.Top, x, r.Bottom);
                }
                else
                {
                    int y = LineLocation == LineLocation.Top ? r.Top : LineLocation == LineLocation.Bottom ? r.Bottom - 1 : r.Top + r.Height / 2;
                    int x = LineLocation == LineLocation.Top || LineLocation == LineLocation.Bottom ? r.Left : r.Left + textWidth;
                    g.DrawLine(pen, x, y, r.Right, y);
                }
            }
        }
    }

    public class GroupCaptionCustomDrawEventArgs : EventArgs
    {
        public GroupCaptionCustomDrawEventArgs(GraphicsCache cache) { Cache = cache; }

        public GraphicsCache Cache { get; }
        public bool Handled { get; set; }
    }

    /// <summary>Container panel with a border.</summary>
    public class PanelControl : BaseStyleControl, ISupportInitialize
    {
        protected override Size DefaultSize => new Size(200, 100);

        protected virtual BorderStyles DefaultBorderStyle => BorderStyles.Default;

        internal BorderStyles ActualBorderStyle => BorderStyle == BorderStyles.Default ? DefaultBorderStyle : BorderStyle;

        /// <summary>Mono lays children out in DisplayRectangle without taking Padding off it.</summary>
        private static readonly bool layoutIgnoresPadding = Type.GetType("Mono.Runtime") != null;

        /// <summary>The client area inside the border (2 pixels by default), the caption and the padding.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                if (layoutIgnoresPadding)
                    r = new Rectangle(r.X + Padding.Left, r.Y + Padding.Top, Math.Max(0, r.Width - Padding.Horizontal), Math.Max(0, r.Height - Padding.Vertical));
                int w = BorderWidth(ActualBorderStyle);
                return new Rectangle(r.X + w, r.Y + w + CaptionHeight, Math.Max(0, r.Width - 2 * w), Math.Max(0, r.Height - 2 * w - CaptionHeight));
            }
        }

        internal virtual int CaptionHeight => 0;

        public virtual void BeginInit() => SuspendLayout();

        public virtual void EndInit() => ResumeLayout(true);

        /// <summary>Lets a subclass draw the caption itself by setting e.Handled.</summary>
        protected virtual void RaiseCustomDrawCaption(GroupCaptionCustomDrawEventArgs e)
        {
        }

        /// <summary>
        /// RaiseCustomDrawCaption has an empty body here, so unless a subclass overrides it the
        /// default caption is always drawn. DevExpress raises a CustomDrawCaption event that
        /// handlers can use to take over the drawing.
        /// </summary>
        internal void DrawCaption(Graphics g, Rectangle r)
        {
            using (var cache = new GraphicsCache(g))
            {
                var args = new GroupCaptionCustomDrawEventArgs(cache);
                RaiseCustomDrawCaption(args);
                if (args.Handled) return;
            }
            g.FillRectangle(SystemBrushes.Control, r);
            TextRenderer.DrawText(g, Text, PaintFont, new Rectangle(r.X + 4, r.Y, r.Width - 8, r.Height), PaintForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            DrawBorder(e.Graphics, ClientRectangle, ActualBorderStyle);
            if (CaptionHeight > 0)
            {
                int w = BorderWidth(ActualBorderStyle);
                DrawCaption(e.Graphics, new Rectangle(w, w, ClientSize.Width - 2 * w, CaptionHeight));
            }
            base.OnPaint(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }
    }

    /// <summary>Panel with a caption bar showing its Text.</summary>
    public class GroupControl : PanelControl
    {
        internal override int CaptionHeight => PaintFont.Height + 6;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }

    public class SimpleButtonImageOptions
    {
        private readonly Control owner;
        private Image image;
        private ImageAlignToText imageToTextAlignment;

        internal SimpleButtonImageOptions(Control owner) { this.owner = owner; }

        public Image Image
        {
            get => image;
            set { image = value; owner.Invalidate(); }
        }

        public ImageAlignToText ImageToTextAlignment
        {
            get => imageToTextAlignment;
            set { imageToTextAlignment = value; owner.Invalidate(); }
        }
    }

    /// <summary>Push button; a DialogResult other than None is given to its form when clicked.</summary>
    public class SimpleButton : BaseStyleControl, IButtonControl
    {
        private bool hot, pressed, isDefault;

        public SimpleButton()
        {
            ImageOptions = new SimpleButtonImageOptions(this);
            SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick | ControlStyles.Selectable, true);
            TabStop = true;
        }

        protected override Size DefaultSize => new Size(75, 23);

        protected override BaseStyleControlViewInfo CreateViewInfo() => new SimpleButtonViewInfo(this);

        public DialogResult DialogResult { get; set; }

        public SimpleButtonImageOptions ImageOptions { get; }

        public PaintStyles PaintStyle { get; set; }

        public DefaultBoolean ShowFocusRectangle { get; set; } = DefaultBoolean.Default;

        /// <summary>Whether the button takes the focus (by click or Tab).</summary>
        public bool AllowFocus
        {
            get => GetStyle(ControlStyles.Selectable);
            set
            {
                SetStyle(ControlStyles.Selectable, value);
                TabStop = value;
            }
        }

        public void NotifyDefault(bool value)
        {
            isDefault = value;
            Invalidate();
        }

        public void PerformClick()
        {
            if (Enabled) OnClick(EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            if (form != null && DialogResult != DialogResult.None) form.DialogResult = DialogResult;
            base.OnClick(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Space) PerformClick();
        }

        protected override void OnMouseEnter(EventArgs e) { hot = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hot = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { pressed = e.Button == MouseButtons.Left; if (AllowFocus) Focus(); Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            ObjectState state = ((SimpleButtonViewInfo)ViewInfo).GetButtonState(
                pressed ? ObjectState.Pressed : hot ? ObjectState.Hot : ObjectState.Normal);
            if (PaintStyle != PaintStyles.Light || state != ObjectState.Normal)
                using (var cache = new GraphicsCache(e.Graphics))
                    ObjectPainter.DrawObject(cache, new EditorButtonPainter(), new EditorButtonObjectInfoArgs(null) { Bounds = ClientRectangle, State = state });
            Rectangle r = Rectangle.Inflate(ClientRectangle, -3, -3);
            Image image = ImageOptions.Image;
            if (image != null)
            {
                int x = ImageOptions.ImageToTextAlignment == ImageAlignToText.LeftCenter || string.IsNullOrEmpty(Text)
                    ? (string.IsNullOrEmpty(Text) ? r.X + (r.Width - image.Width) / 2 : r.X) : r.Right - image.Width;
                e.Graphics.DrawImage(image, x, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height);
                if (x == r.X) r = new Rectangle(r.X + image.Width + 2, r.Y, r.Width - image.Width - 2, r.Height);
                else r.Width -= image.Width + 2;
            }
            TextRenderer.DrawText(e.Graphics, Text, PaintFont, r, Enabled ? PaintForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            if (Focused && ShowFocusRectangle != DefaultBoolean.False || isDefault && Focused)
                ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -3, -3));
            base.OnPaint(e);
        }
    }

    /// <summary>Form whose Appearance back colour, once used, is its BackColor.</summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance.Changed += (s, e) =>
            {
                if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraUserControl : UserControl
    {
    }

    /// <summary>
    /// Base of the editors. EditValue holds the value; a change raises EditValueChanging (which
    /// may cancel it) and then EditValueChanged; a change made by the user also raises Modified.
    /// The events live on Properties, so code holding only the settings can raise them.
    /// </summary>
    public class BaseEdit : BaseControl
    {
        private static DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errors;
        private readonly RepositoryItem properties;
        private object editValue;
        private string errorText = string.Empty;
        private BorderStyles borderStyle = BorderStyles.Default;
        internal Control Inner;
        internal bool UpdatingInner;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
            properties.Appearance.Changed += (s, e) => OnPropertiesChanged();
            editValue = InitialEditValue;
            SetInner(CreateInner());
            Size = DefaultSize;
            OnPropertiesChanged();
        }

        protected override Size DefaultSize => new Size(100, 20);

        internal virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();

        internal virtual Control CreateInner() => null;

        internal virtual object InitialEditValue => null;

        internal void SetInner(Control inner)
        {
            if (Inner != null)
            {
                Controls.Remove(Inner);
                Inner.Dispose();
            }
            Inner = inner;
            if (inner == null) return;
            inner.Dock = DockStyle.Fill;
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.MouseDown += (s, e) => OnMouseDown(Translate(inner, e));
            inner.MouseUp += (s, e) => OnMouseUp(Translate(inner, e));
            inner.MouseClick += (s, e) => OnMouseClick(Translate(inner, e));
            inner.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Translate(inner, e));
            inner.TextChanged += (s, e) => OnTextChanged(e);
            Controls.Add(inner);
            inner.SendToBack();
            if (ToolTip != null) ToolTip = ToolTip;
            UpdateInner();
        }

        private static MouseEventArgs Translate(Control inner, MouseEventArgs e) =>
            new MouseEventArgs(e.Button, e.Clicks, e.X + inner.Left, e.Y + inner.Top, e.Delta);

        /// <summary>The editor's settings; each editor has its own kind.</summary>
        public RepositoryItem Properties => properties;

        public virtual object EditValue
        {
            get => editValue;
            set => SetEditValue(value);
        }

        /// <summary>Display text of the value (a text editor: the text in its box).</summary>
        public override string Text
        {
            get => InnerText;
            set => EditValue = value;
        }

        /// <remarks>Mono's Control constructor reads Text before this constructor has run: there is no text yet.</remarks>
        internal virtual string InnerText => properties == null ? string.Empty : Properties.GetDisplayText(EditValue);

        public virtual BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                OnPropertiesChanged();
                Invalidate();
            }
        }

        internal bool IsModified { get; set; }

        /// <summary>Error shown beside the editor; empty for none.</summary>
        public string ErrorText
        {
            get => errorText;
            set
            {
                errorText = value ?? string.Empty;
                if (errors == null) errors = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
                errors.SetError(this, errorText);
            }
        }

        public event ChangingEventHandler EditValueChanging
        {
            add => Properties.EditValueChanging += value;
            remove => Properties.EditValueChanging -= value;
        }

        public event EventHandler EditValueChanged
        {
            add => Properties.EditValueChanged += value;
            remove => Properties.EditValueChanged -= value;
        }

        public event EventHandler Modified
        {
            add => Properties.Modified += value;
            remove => Properties.Modified -= value;
        }

        /// <summary>The value as stored (e.g. a spin editor's number as decimal, within its limits).</summary>
        internal virtual object ConvertEditValue(object value) => value;

        internal void SetEditValue(object value)
        {
            value = ConvertEditValue(value);
            if (Equals(editValue, value))
            {
                UpdateInner();
                return;
            }
            var args = new ChangingEventArgs(editValue, value);
            Properties.RaiseEditValueChanging(args);
            if (args.Cancel)
            {
                UpdateInner();
                return;
            }
            editValue = args.NewValue;
            OnEditValueChanged();
        }

        /// <summary>A change typed or picked by the user.</summary>
        internal void SetEditValueByUser(object value)
        {
            object old = editValue;
            SetEditValue(value);
            if (Equals(old, editValue)) return;
            IsModified = true;
            RaiseModified();
        }

        protected virtual void OnEditValueChanged()
        {
            UpdateInner();
            RaiseEditValueChanged();
        }

        protected virtual void RaiseEditValueChanged() => Properties.RaiseEditValueChanged(EventArgs.Empty);

        protected virtual void RaiseModified() => Properties.RaiseModified(EventArgs.Empty);

        /// <summary>Shows the value in the hosted control.</summary>
        internal virtual void UpdateInner() => Invalidate();

        /// <summary>Applies the settings (read-only, length, colours ...) to the hosted control.</summary>
        internal virtual void OnPropertiesChanged()
        {
            if (Properties.Appearance.Options.UseBackColor)
            {
                BackColor = Properties.Appearance.BackColor;
                if (Inner != null) Inner.BackColor = BackColor;
            }
            if (Inner is TextBoxBase box) box.BorderStyle = borderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            UpdateFixedHeight();
        }

        /// <summary>Commits typed text and runs validation; false when a Validating handler cancels.</summary>
        public bool DoValidate()
        {
            CommitText();
            var e = new CancelEventArgs();
            OnValidating(e);
            if (e.Cancel) return false;
            OnValidated(EventArgs.Empty);
            return true;
        }

        internal virtual void CommitText()
        {
        }

        public virtual int CalcMinHeight()
        {
            int inner = Inner != null ? Inner.GetPreferredSize(Size.Empty).Height : 0;
            return Math.Max(inner, Font.Height + 7);
        }

        private bool FixedHeight => properties != null && Properties.AutoHeight;

        protected virtual void UpdateFixedHeight()
        {
            if (FixedHeight && Height != CalcMinHeight()) Height = CalcMinHeight();
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (FixedHeight) height = CalcMinHeight();
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateFixedHeight();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Inner?.Focus();
        }

        /// <summary>Lays the hosted control out again once it exists (Mono sizes a new text box to one line).</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Inner == null) BaseStyleControl.DrawBorder(e.Graphics, ClientRectangle, borderStyle == BorderStyles.Default ? BorderStyles.Simple : borderStyle);
            base.OnPaint(e);
        }

        internal static bool IsNull(object value) => value == null || value is DBNull;
    }

    /// <summary>Text editor: the value is the text typed in its box.</summary>
    public class TextEdit : BaseEdit
    {
        private bool typing;

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();

        internal override Control CreateInner()
        {
            var box = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            box.TextChanged += (s, e) => OnBoxTextChanged();
            box.Leave += (s, e) => CommitText();
            box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) CommitText(); };
            return box;
        }

        internal TextBox Box => Inner as TextBox;

        internal override string InnerText => Box != null ? Box.Text : base.InnerText;

        /// <summary>Whether typing changes EditValue at once (else on leaving or Enter).</summary>
        internal virtual bool CommitsWhileTyping => true;

        internal virtual object ParseText(string text) => text;

        private void OnBoxTextChanged()
        {
            if (UpdatingInner || !CommitsWhileTyping) return;
            typing = true;
            try { SetEditValueByUser(ParseText(Box.Text)); }
            finally { typing = false; }
        }

        internal override void CommitText()
        {
            if (Box == null || CommitsWhileTyping || Properties.ReadOnly) return;
            SetEditValueByUser(ParseText(Box.Text));
        }

        internal override void UpdateInner()
        {
            if (Box == null || typing) return;
            string text = Properties.GetDisplayText(EditValue);
            if (Box.Text == text) return;
            UpdatingInner = true;
            try { Box.Text = text; }
            finally { UpdatingInner = false; }
        }

        internal override void OnPropertiesChanged()
        {
            if (Box != null)
            {
                Box.ReadOnly = Properties.ReadOnly;
                Box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            }
            base.OnPropertiesChanged();
        }
    }

    /// <summary>Multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        internal override Control CreateInner()
        {
            var box = (TextBox)base.CreateInner();
            box.Multiline = true;
            box.ScrollBars = ScrollBars.Vertical;
            box.AcceptsReturn = true;
            box.WordWrap = true;
            return box;
        }

        protected override Size DefaultSize => new Size(100, 96);

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
    }

    /// <summary>Text editor with a button at its right; pressing it raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly EditorButton button = new EditorButton { Caption = "..." };

        public ButtonEdit()
        {
            AddButtons();
        }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();

        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>
        /// This stub always adds one fixed "..." button and ignores Properties, whereas DevExpress
        /// builds the buttons from Properties.Buttons.
        /// </summary>
        internal virtual void AddButtons()
        {
            var b = new Button { Text = button.Caption, Dock = DockStyle.Right, Width = 22, TabStop = false };
            b.Click += (s, e) => { if (Enabled) ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button)); };
            Controls.Add(b);
        }
    }

    /// <summary>
    /// Numeric editor. The value is a decimal kept within Properties.MinValue..MaxValue (no limits
    /// while both are 0); typed text is taken on leaving or Enter, the arrow buttons and keys step
    /// by Increment.
    /// </summary>
    public class SpinEdit : ButtonEdit
    {
        private static readonly Regex number = new Regex(@"[-+]?\d[\d\s.,']*");

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();

        internal override void AddButtons()
        {
            var panel = new Panel { Dock = DockStyle.Right, Width = 16 };
            var up = new SpinButton(ScrollButton.Up) { Dock = DockStyle.Top, Height = 10 };
            var down = new SpinButton(ScrollButton.Down) { Dock = DockStyle.Fill };
            up.Click += (s, e) => Spin(1);
            down.Click += (s, e) => Spin(-1);
            panel.Controls.Add(down);
            panel.Controls.Add(up);
            Controls.Add(panel);
            Box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Up) { Spin(1); e.Handled = true; }
                else if (e.KeyCode == Keys.Down) { Spin(-1); e.Handled = true; }
            };
        }

        private sealed class SpinButton : Control
        {
            private readonly ScrollButton direction;
            private bool pressed;

            public SpinButton(ScrollButton direction)
            {
                this.direction = direction;
                SetStyle(ControlStyles.Selectable, false);
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override void OnMouseDown(MouseEventArgs e) { pressed = true; Invalidate(); base.OnMouseDown(e); }
            protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }

            protected override void OnPaint(PaintEventArgs e) =>
                ControlPaint.DrawScrollButton(e.Graphics, ClientRectangle, direction,
                    !Enabled ? ButtonState.Inactive : pressed ? ButtonState.Pushed : ButtonState.Normal);
        }

        private void Spin(int direction)
        {
            if (Properties.ReadOnly || !Enabled) return;
            CommitText();
            decimal current = IsNull(EditValue) ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture);
            SetEditValueByUser(current + direction * Properties.Increment);
        }

        internal override bool CommitsWhileTyping => false;

        internal override object ParseText(string text)
        {
            Match m = number.Match(text ?? string.Empty);
            if (!m.Success) return null;
            string s = m.Value.Replace(" ", string.Empty).Replace("'", string.Empty);
            return decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal d) ? (object)d : EditValue;
        }

        internal override object ConvertEditValue(object value)
        {
            if (IsNull(value)) return value;
            decimal d;
            try { d = Convert.ToDecimal(value, CultureInfo.CurrentCulture); }
            catch (FormatException) { return EditValue; }
            catch (InvalidCastException) { return EditValue; }
            catch (OverflowException) { return EditValue; }
            if (!Properties.IsFloatValue) d = Math.Round(d);
            return Properties.Clamp(d);
        }

        internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Properties != null && !IsNull(EditValue)) SetEditValue(EditValue);
        }
    }

    /// <summary>Base of the editors that pick their value from a drop-down.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        internal override void AddButtons()
        {
        }

        internal override Control CreateInner()
        {
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, IntegralHeight = false };
            combo.SelectionChangeCommitted += (s, e) => OnComboPicked();
            combo.TextChanged += (s, e) => OnComboTyped();
            return combo;
        }

        internal ComboBox Combo => Inner as ComboBox;

        internal override string InnerText => Combo != null ? Combo.Text : base.InnerText;

        /// <summary>The items listed, in order.</summary>
        internal virtual IList ListItems => null;

        internal virtual object ValueOfItem(object item) => item;

        internal virtual string DisplayOfItem(object item) => Convert.ToString(item);

        internal virtual bool TextEditable => false;

        internal int IndexOfValue(object value)
        {
            IList items = ListItems;
            if (items == null) return -1;
            for (int i = 0; i < items.Count; i++)
                if (Equals(ValueOfItem(items[i]), value)) return i;
            return -1;
        }

        internal void RefreshList()
        {
            if (Combo == null) return;
            UpdatingInner = true;
            try
            {
                Combo.Items.Clear();
                IList items = ListItems;
                if (items != null)
                    foreach (object item in items) Combo.Items.Add(DisplayOfItem(item) ?? string.Empty);
            }
            finally { UpdatingInner = false; }
            UpdateInner();
        }

        private void OnComboPicked()
        {
            if (UpdatingInner) return;
            IList items = ListItems;
            int index = Combo.SelectedIndex;
            if (Properties.ReadOnly || items == null || index < 0 || index >= items.Count)
            {
                UpdateInner();
                return;
            }
            SetEditValueByUser(ValueOfItem(items[index]));
        }

        private void OnComboTyped()
        {
            if (UpdatingInner || !TextEditable || Combo.DropDownStyle != ComboBoxStyle.DropDown || Properties.ReadOnly) return;
            IList items = ListItems;
            int index = Combo.SelectedIndex;
            if (items != null && index >= 0 && index < items.Count && Combo.Text == DisplayOfItem(items[index])) return;
            SetEditValueByUser(Combo.Text);
        }

        internal override void UpdateInner()
        {
            if (Combo == null) return;
            UpdatingInner = true;
            try
            {
                int index = IndexOfValue(EditValue);
                if (Combo.SelectedIndex != index) Combo.SelectedIndex = index;
                if (index < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = Properties.GetDisplayText(EditValue);
            }
            finally { UpdatingInner = false; }
        }

        internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Combo == null) return;
            ComboBoxStyle style = TextEditable && Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (Combo.DropDownStyle != style)
            {
                Combo.DropDownStyle = style;
                UpdateInner();
            }
        }
    }

    /// <summary>Drop-down list of Properties.Items; the chosen item is the value, or the typed text.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit()
        {
            Properties.Items.Changed += (s, e) => RefreshList();
            RefreshList();
        }

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();

        internal override IList ListItems => Properties.Items;

        internal override bool TextEditable => true;
    }

    /// <summary>Combo of ImageComboBoxItems: shows an item's Description, the value is its Value.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;

        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();

        internal override object ValueOfItem(object item) => item is ImageComboBoxItem i ? i.Value : item;

        internal override bool TextEditable => false;
    }

    /// <summary>Combo of the installed font names; the value is the name.</summary>
    public class FontEdit : ComboBoxEdit
    {
        public new RepositoryItemFontEdit Properties => (RepositoryItemFontEdit)base.Properties;

        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemFontEdit();
    }

    /// <summary>
    /// Drop-down of the rows of Properties.DataSource, shown by DisplayMember; the value is the
    /// chosen row's ValueMember (the row itself when ValueMember is empty).
    /// </summary>
    public class LookUpEdit : PopupBaseEdit
    {
        public LookUpEdit()
        {
            Properties.DataChanged += (s, e) => RefreshList();
        }

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();

        internal override IList ListItems => Properties.Rows;

        internal override object ValueOfItem(object item) => Properties.GetRowValue(item);

        internal override string DisplayOfItem(object item) => Properties.GetRowDisplay(item);
    }

    /// <summary>Date editor; the value is a DateTime, or null/DBNull shown blank.</summary>
    public class DateEdit : PopupBaseEdit
    {
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();

        internal override Control CreateInner()
        {
            var picker = new DateTimePicker { Format = DateTimePickerFormat.Short };
            picker.ValueChanged += (s, e) =>
            {
                if (UpdatingInner) return;
                if (Properties.ReadOnly) UpdateInner();
                else SetEditValueByUser(picker.Value);
            };
            return picker;
        }

        private DateTimePicker Picker => Inner as DateTimePicker;

        internal override string InnerText => Properties.GetDisplayText(EditValue);

        internal override object ConvertEditValue(object value) =>
            value is string s && DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime d) ? d : value;

        internal override void UpdateInner()
        {
            if (Picker == null) return;
            UpdatingInner = true;
            try
            {
                if (EditValue is DateTime d)
                {
                    Picker.Format = DateTimePickerFormat.Short;
                    Picker.Value = d < Picker.MinDate ? Picker.MinDate : d > Picker.MaxDate ? Picker.MaxDate : d;
                }
                else
                {
                    Picker.Format = DateTimePickerFormat.Custom;
                    Picker.CustomFormat = " ";
                }
            }
            finally { UpdatingInner = false; }
            OnTextChanged(EventArgs.Empty);
        }
    }

    /// <summary>
    /// Check box (or radio button) with a caption. EditValue is a bool; Checked reads and sets it.
    /// A radio button with a RadioGroupIndex unchecks the others of that index in its container.
    /// </summary>
    public class CheckEdit : BaseEdit
    {
        private bool lastChecked;
        private bool radio;

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();

        internal override object InitialEditValue => false;

        protected override Size DefaultSize => new Size(75, 19);

        internal override Control CreateInner()
        {
            ButtonBase box = radio ? (ButtonBase)new System.Windows.Forms.RadioButton { AutoCheck = false } : new CheckBox { AutoCheck = false };
            box.Click += (s, e) => OnBoxClick();
            return box;
        }

        public bool Checked
        {
            get => ToBool(EditValue);
            set => EditValue = value;
        }

        public event EventHandler CheckedChanged;

        /// <summary>The caption shown beside the box (Properties.Caption).</summary>
        public override string Text
        {
            get => Properties.Caption;
            set => Properties.Caption = value;
        }

        private static bool ToBool(object value)
        {
            if (IsNull(value)) return false;
            if (value is bool b) return b;
            try { return Convert.ToBoolean(value, CultureInfo.InvariantCulture); }
            catch (FormatException) { return false; }
            catch (InvalidCastException) { return false; }
        }

        private void OnBoxClick()
        {
            if (Properties.ReadOnly || !Enabled) return;
            SetEditValueByUser(radio ? true : !Checked);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (radio && Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c is CheckEdit other && other != this && other.radio && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex && other.Checked)
                        other.EditValue = false;
            if (Checked == lastChecked) return;
            lastChecked = Checked;
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        internal override void UpdateInner()
        {
            if (Inner is CheckBox cb) cb.Checked = Checked;
            else if (Inner is System.Windows.Forms.RadioButton rb) rb.Checked = Checked;
        }

        internal override void OnPropertiesChanged()
        {
            bool wantRadio = Properties.CheckStyle == CheckStyles.Radio || Properties.CheckBoxOptions.Style == CheckBoxStyle.RadioButton;
            if (wantRadio != radio)
            {
                radio = wantRadio;
                SetInner(CreateInner());
            }
            if (Inner is ButtonBase box)
            {
                box.Text = Properties.Caption;
                bool far = Properties.GlyphAlignment == HorzAlignment.Far;
                ContentAlignment glyph = far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
                if (box is CheckBox cb) cb.CheckAlign = glyph;
                else ((System.Windows.Forms.RadioButton)box).CheckAlign = glyph;
                box.TextAlign = Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter
                    : Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Far || far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
            base.OnPropertiesChanged();
        }
    }
}
