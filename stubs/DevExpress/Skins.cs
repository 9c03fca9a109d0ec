// Stand-in for the DevExpress skins (DevExpress.Skins): there are no skin files here, so every
// skin answers with system colours and blank elements (no image).
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;

namespace DevExpress.Skins
{
    public class SkinColor
    {
        public Color BackColor { get; set; } = SystemColors.Control;
        public Color ForeColor { get; set; } = SystemColors.ControlText;
    }

    public class SkinImage
    {
        public Image Image { get; set; }
    }

    public class SkinElement
    {
        internal SkinElement(Skin owner) { Owner = owner; }

        public Skin Owner { get; }
        public SkinColor Color { get; } = new SkinColor();
        public SkinImage Image { get; set; }
    }

    /// <summary>Named system colours of a skin.</summary>
    public class SkinColors
    {
        /// <summary>The system colour of that name (e.g. "Control", "InfoText"); Empty if unknown.</summary>
        public Color GetColor(string name) =>
            Enum.TryParse(name, out KnownColor known) ? System.Drawing.Color.FromKnownColor(known) : System.Drawing.Color.Empty;
    }

    public class Skin
    {
        private readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();

        public SkinColors Colors { get; } = new SkinColors();

        public SkinElement this[string elementName]
        {
            get
            {
                // An unknown name gets a new blank element in this stub; the library's skin
                // returns null for an element it lacks.
                if (!elements.TryGetValue(elementName, out SkinElement element))
                    elements[elementName] = element = new SkinElement(this);
                return element;
            }
        }

        /// <summary>The skin's shade of a system colour; without skins, the colour itself.</summary>
        public Color GetSystemColor(Color color) => color;

        private static readonly Dictionary<string, Skin> skins = new Dictionary<string, Skin>();

        internal static Skin Get(string product)
        {
            lock (skins)
            {
                if (!skins.TryGetValue(product, out Skin skin)) skins[product] = skin = new Skin();
                return skin;
            }
        }
    }

    /// <summary>An element and the rectangle to draw it in.</summary>
    public class SkinElementInfo : ObjectInfoArgs
    {
        public SkinElementInfo(SkinElement element) : this(element, Rectangle.Empty) { }

        public SkinElementInfo(SkinElement element, Rectangle bounds)
        {
            Element = element;
            Bounds = bounds;
        }

        public SkinElement Element { get; set; }
    }

    /// <summary>Fills the element's bounds with its back colour and draws its image, if any.</summary>
    public class SkinElementPainter : ObjectPainter
    {
        public static SkinElementPainter Default { get; } = new SkinElementPainter();

        public override void DrawObject(ObjectInfoArgs e)
        {
            SkinElement element = (e as SkinElementInfo)?.Element;
            if (element == null || e.Graphics == null || e.Bounds.IsEmpty) return;
            using (var brush = new SolidBrush(element.Color.BackColor))
                e.Graphics.FillRectangle(brush, e.Bounds);
            if (element.Image?.Image != null)
                e.Graphics.DrawImage(element.Image.Image, e.Bounds);
        }
    }

    public static class CommonSkins
    {
        /// <summary>
        /// lookAndFeel is ignored in this stub: every caller shares one skin per product, while the
        /// library returns the skin that look and feel uses.
        /// </summary>
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => Skin.Get("Common");
    }

    public static class EditorsSkins
    {
        public const string SkinTrackBarTrack = "TrackBarTrack";
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => Skin.Get("Editors");
    }

    public static class NavPaneSkins
    {
        public const string SkinCaption = "Caption";
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => Skin.Get("NavPane");
    }

    public static class TabSkins
    {
        public const string SkinTabHeaderLine = "TabHeaderLine";
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => Skin.Get("Tab");
    }

    public static class RibbonSkins
    {
        public const string SkinTabPanel = "TabPanel";
        public const string SkinTabPanelGroupCaption = "TabPanelGroupCaption";
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => Skin.Get("Ribbon");
    }

    public static class GridSkins
    {
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => Skin.Get("Grid");
    }

    /// <summary>Names of the common skin colours (system colour names).</summary>
    public static class CommonColors
    {
        public const string Control = "Control";
        public const string ControlText = "ControlText";
        public const string Window = "Window";
        public const string WindowText = "WindowText";
        public const string Highlight = "Highlight";
        public const string HighlightText = "HighlightText";
        public const string Info = "Info";
        public const string InfoText = "InfoText";
    }
}
