// Stand-in for the DevExpress look-and-feel settings (DevExpress.LookAndFeel): a plain settings
// object; everything is painted with system colours.
using System.Drawing;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>Look-and-feel settings of a control, or the application-wide default.</summary>
    public class UserLookAndFeel
    {
        private LookAndFeelStyle style = LookAndFeelStyle.Skin;
        private bool useDefaultLookAndFeel = true;

        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public LookAndFeelStyle Style
        {
            get => useDefaultLookAndFeel && this != Default ? Default.Style : style;
            set => style = value;
        }

        /// <summary>Name of the skin asked for; the stand-in paints every skin with system colours.</summary>
        public string SkinName { get; set; } = string.Empty;

        public bool UseDefaultLookAndFeel
        {
            get => useDefaultLookAndFeel;
            set => useDefaultLookAndFeel = value;
        }

        /// <summary>The settings in force: the default ones while UseDefaultLookAndFeel is set.</summary>
        public UserLookAndFeel ActiveLookAndFeel => useDefaultLookAndFeel && this != Default ? Default : this;

        /// <summary>Colour a skin tints its images with; the stand-in has no skins, so the control colour.</summary>
        public Color SkinMaskColor => SystemColors.Control;
    }
}
