using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TeltaZo {
    /// <summary>
    /// Notebook
    /// </summary>
    public class NotebookControl : XtraTabControl {
        #region attributi
        bool _ShowBorders;
        #endregion

        /// <summary>
        /// Creazione del notebook
        /// </summary>
        public NotebookControl() : base() {
        }

        /// <summary>
        /// Proprietà per visualizzare (o meno) il bordo del control
        /// </summary>
        [Category("TeltaZo")]
        [DefaultValue(false)]
        public bool ShowBorders {
            get => this._ShowBorders;
            set => this._ShowBorders = value;
        }

        /// <summary>
        /// Apertura del notebook
        /// </summary>
        protected override void OnCreateControl() {

            base.OnCreateControl();
            // At design time the tab control keeps the designer's layout and look.
            if (this.DesignMode)
                return;

            // The notebook always fills its parent and shows no borders on the control or its
            // pages, whatever ShowBorders is.
            this.Dock = DockStyle.Fill;
            this.BorderStyle = BorderStyles.NoBorder;
            this.BorderStylePage = BorderStyles.NoBorder;

            // Flat styling and uniform page painting apply only when ShowBorders is false.
            if (this.ShowBorders == false) {
                this.LookAndFeel.Style = LookAndFeelStyle.Flat;
                this.LookAndFeel.UseDefaultLookAndFeel = false;
                this.ShowHeaderFocus = DefaultBoolean.False;

                Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default);
                // One brush is captured by every page and layout paint handler below, so all tabs
                // get the same skin control color. It is released when the notebook is disposed.
                SolidBrush backBrush = new SolidBrush(skin.GetSystemColor(SystemColors.Control));
                this.Disposed += (sender, e) => backBrush.Dispose();

                // Only pages and layout controls that exist when the control is created get these
                // handlers.
                foreach (XtraTabPage page in this.TabPages) {
                    page.Paint += (sender, e) => e.Graphics.FillRectangle(backBrush, e.ClipRectangle);

                    // Nested layout controls are switched to flat too, so their skin background
                    // does not differ from the page background.
                    foreach (LayoutControl lc in ControlUti.ControlsOfType<LayoutControl>(page)) {
                        lc.LookAndFeel.Style = LookAndFeelStyle.Flat;
                        lc.LookAndFeel.UseDefaultLookAndFeel = false;
                        // Background unico in ogni tab
                        lc.Paint += (sender, e) => e.Graphics.FillRectangle(backBrush, e.ClipRectangle);
                    }
                }
            }
        }
    }
}
