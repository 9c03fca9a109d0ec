using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace TeltaZo {
    /// <summary>
    /// Classe Base da cui erdita il RibbonGroup utilizzato nelle toolbar superiori e nella toolbox
    /// </summary>
    [Designer(typeof(Designer))]
    public class RibbonGroup : PanelControl {
        /// <summary>
        /// Designer del RibbonGroup
        /// </summary>
        public class Designer : ParentControlDesigner {
            /// <summary>
            /// costruttore base del designer
            /// </summary>
            public Designer() { }
            /// <summary>
            /// chiama l'inizializzazione del component
            /// </summary>
            public override void Initialize(IComponent component) {
                base.Initialize(component);
            }
        }

        #region Variabili generali

        /// <summary>
        /// Caller-facing padding. The base padding adds the caption strip on top of it.
        /// </summary>
        Padding _padding;

        private System.Drawing.StringAlignment _align = StringAlignment.Center;
        private string _text;
        private static int rightMargin;

        #endregion


        /// <summary>
        /// Implementazione del costruttore
        /// </summary>
        public RibbonGroup() {
            // Default 3 px padding on each side, plus the 17 px caption strip reserved below.
            this._padding = new Padding(3);
            this.Size = new System.Drawing.Size(80, 57);
            this.UpdatePadding();
        }

        /// <summary>
        ///  All addons to Padding property
        /// </summary>
        public new Padding Padding {
            get => this._padding;
            set { this._padding = value; this.UpdatePadding(); }
        }

        private void UpdatePadding() {
            // The bottom padding reserves 17 px for the caption so child controls stay above it.
            // With padding 3, the base bottom padding is 20.
            base.Padding = new Padding(this._padding.Left, this._padding.Top, this._padding.Right, 17 + this._padding.Bottom);
        }

        /// <summary>
        /// Text associated to group
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text {
            get => this._text;
            set {
                this._text = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// allineamento del testo
        /// </summary>
        [DefaultValue(StringAlignment.Center)]
        [Browsable(true)]
        public System.Drawing.StringAlignment alignment {
            get => this._align;
            set {
                this._align = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// override del OnPaint per disegnare sfondo e titolo del gruppo
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e) {
            // ClientSize.Height is passed as the caption height, so the tab panel background
            // covers the whole client area.
            RibbonGroup.FillGroup(this, this.Font, this.Text,
                this.ClientSize.Height, this.alignment,
                this.Padding, e);
            RibbonGroup.FillGroup(this, this.Font, this.Text,
                this.ClientSize.Height, this.alignment,
                this.Padding, e);
        }

        /// <summary>
        /// Disegna elementi di bordo
        /// </summary>
        private static void FillGroup(Control c, Font font, string text,
            int captionHeight, StringAlignment alignment, Padding padding,
            PaintEventArgs e) {
            Skin currentSkin = RibbonSkins.GetSkin(UserLookAndFeel.Default);

            // The background element is drawn from Height minus captionHeight down to the bottom
            // edge.
            SkinElement tabPanelElement = currentSkin[RibbonSkins.SkinTabPanel];
            DevExpressUti.FillGroup(tabPanelElement,
                null, null, new Rectangle(0, c.Size.Height - captionHeight, c.Size.Width, captionHeight), alignment, padding, e);

            // The caption strip is the bottom 17 px, which matches the space reserved in
            // UpdatePadding.
            SkinElement el = currentSkin[RibbonSkins.SkinTabPanelGroupCaption];
            DevExpressUti.FillGroup(el,
                font, text, new Rectangle(0, c.Size.Height - 17, c.Size.Width, 17), alignment, padding, e);
        }
    }
}
