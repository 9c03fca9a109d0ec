// Stand-in for the DevExpress appearance and drawing helpers (DevExpress.Utils, .Drawing, .Text,
// .DPI): plain System.Drawing code, written from what the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum WordWrap { Default, Wrap, NoWrap }

    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>How a value is turned into display text.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;

        internal string Format(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable f)
                return f.ToString(FormatString, null);
            return Convert.ToString(value);
        }
    }

    public class TextOptions
    {
        private readonly AppearanceObject owner;
        private HorzAlignment hAlignment;
        private VertAlignment vAlignment;
        private WordWrap wordWrap;

        internal TextOptions(AppearanceObject owner) { this.owner = owner; }

        public HorzAlignment HAlignment { get => hAlignment; set { hAlignment = value; owner.OnChanged(); } }
        public VertAlignment VAlignment { get => vAlignment; set { vAlignment = value; owner.OnChanged(); } }
        public WordWrap WordWrap { get => wordWrap; set { wordWrap = value; owner.OnChanged(); } }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useFont, useTextOptions, useBackColor, useForeColor;

        internal AppearanceOptions(AppearanceObject owner) { this.owner = owner; }

        public bool UseFont { get => useFont; set { useFont = value; owner.OnChanged(); } }
        public bool UseTextOptions { get => useTextOptions; set { useTextOptions = value; owner.OnChanged(); } }
        public bool UseBackColor { get => useBackColor; set { useBackColor = value; owner.OnChanged(); } }
        public bool UseForeColor { get => useForeColor; set { useForeColor = value; owner.OnChanged(); } }
    }

    /// <summary>Font, colours and text layout of a control or element. Setting a value marks it used.</summary>
    public class AppearanceObject
    {
        private Font font;
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        /// <summary>Raised when any value changes, so the owner can repaint.</summary>
        internal event EventHandler Changed;

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public static Font DefaultFont { get; set; } = SystemFonts.DefaultFont;

        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }

        public Font Font
        {
            get => font ?? DefaultFont;
            set { font = value; Options.UseFont = value != null; }
        }

        public Color BackColor
        {
            get => backColor;
            set { backColor = value; Options.UseBackColor = !value.IsEmpty; }
        }

        public Color ForeColor
        {
            get => foreColor;
            set { foreColor = value; Options.UseForeColor = !value.IsEmpty; }
        }

        /// <summary>Size of text in this font, wrapped to width (0 or less: one line).</summary>
        public SizeF CalcTextSize(GraphicsCache cache, string s, int width)
        {
            Graphics g = cache?.Graphics;
            if (g == null)
                return TextRenderer.MeasureText(s ?? string.Empty, Font, new Size(width > 0 ? width : int.MaxValue, int.MaxValue), TextFormatFlags.WordBreak);
            return width > 0 ? g.MeasureString(s ?? string.Empty, Font, width) : g.MeasureString(s ?? string.Empty, Font);
        }

        internal StringFormat GetStringFormat()
        {
            var sf = new StringFormat();
            sf.Alignment = ToAlignment(TextOptions.HAlignment, StringAlignment.Near);
            sf.LineAlignment = TextOptions.VAlignment == VertAlignment.Top ? StringAlignment.Near
                : TextOptions.VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (TextOptions.WordWrap != WordWrap.Wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
            return sf;
        }

        internal static StringAlignment ToAlignment(HorzAlignment a, StringAlignment byDefault) =>
            a == HorzAlignment.Near ? StringAlignment.Near : a == HorzAlignment.Center ? StringAlignment.Center
            : a == HorzAlignment.Far ? StringAlignment.Far : byDefault;
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    /// <summary>Holds the Graphics that painting goes to.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics g) { Graphics = g; }

        public Graphics Graphics { get; private set; }

        public DevExpress.Utils.Paint.XPaint Paint { get; } = new DevExpress.Utils.Paint.XPaint();

        public void Dispose() { Graphics = null; }
    }

    /// <summary>Lends a Graphics (a given one, or a screen one) for measuring.</summary>
    public class GraphicsInfo
    {
        private Graphics owned;
        private int count;

        public Graphics Graphics { get; private set; }
        public GraphicsCache Cache { get; private set; }

        public void AddGraphics(Graphics g)
        {
            if (count++ > 0) return;
            if (g == null) g = owned = Graphics.FromImage(new Bitmap(1, 1));
            Graphics = g;
            Cache = new GraphicsCache(g);
        }

        public void ReleaseGraphics()
        {
            if (count == 0 || --count > 0) return;
            Cache.Dispose();
            Cache = null;
            Graphics = null;
            owned?.Dispose();
            owned = null;
        }
    }

    /// <summary>What a painter draws: bounds, state and the cache to draw on.</summary>
    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
        public GraphicsCache Cache { get; set; }
        public Graphics Graphics => Cache?.Graphics;
    }

    /// <summary>Draws one kind of element.</summary>
    public abstract class ObjectPainter
    {
        public abstract void DrawObject(ObjectInfoArgs e);

        public virtual Rectangle CalcObjectMinBounds(ObjectInfoArgs e) => Rectangle.Empty;

        public virtual Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) => client;

        /// <summary>Bounds the painter needs to show client inside, measured on g.</summary>
        public static Rectangle CalcBoundsByClientRectangle(Graphics g, ObjectPainter painter, ObjectInfoArgs e, Rectangle client)
        {
            GraphicsCache saved = e.Cache;
            e.Cache = new GraphicsCache(g);
            try { return painter.CalcBoundsByClientRectangle(e, client); }
            finally { e.Cache = saved; }
        }

        public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs e)
        {
            GraphicsCache saved = e.Cache;
            e.Cache = cache;
            try { painter.DrawObject(e); }
            finally { e.Cache = saved; }
        }
    }
}

namespace DevExpress.Utils.Paint
{
    public class XPaint
    {
        public void FillRectangle(Graphics g, Brush brush, Rectangle r) => g.FillRectangle(brush, r);
    }
}

namespace DevExpress.Utils.Text
{
    using DevExpress.Utils.Text.Internal;

    /// <summary>Laid-out text of a label: its blocks and where each one was drawn.</summary>
    public class StringInfo
    {
        internal List<StringBlock> Blocks { get; } = new List<StringBlock>();
        internal List<Rectangle> BlocksBounds { get; } = new List<Rectangle>();
    }
}

namespace DevExpress.Utils.Text.Internal
{
    public class StringBlock
    {
        public string Text { get; set; }
    }
}

namespace DevExpress.Utils.DPI
{
    /// <summary>Only held in a static slot by the project.</summary>
    public class ScaleHelper
    {
    }
}
