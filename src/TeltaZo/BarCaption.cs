/*
 * A DevExpress PanelControl that hosts a child LabelControl and paints its own Text as a caption
 * in OnPaint. The caption is drawn against the tab-header-line skin element of the default look
 * and feel. Dock, auto-size mode, the alignment choices and the drawing origin are integers read
 * from fixed PathLayout offsets, and the label gets a SolutionCollection string through PathInfo.
 * Font changes made through the Font property, OnFontChanged or EndInit are copied to the label,
 * because OnPaint draws with the label's font. RaiseCustomDrawCaption is overridden with an empty
 * body.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace TeltaZo
{
    public class BarCaption : PanelControl
    {
        /// <summary>
        /// Backing store for Text, kept apart from the base Text; OnPaint reads it through the Text
        /// getter.
        /// </summary>
        private string _text;
        private LabelControl ctlCaption = new LabelControl();

        public BarCaption()
        {
            // 
            // ctlCaption
            // 
            this.ctlCaption.Dock = (DockStyle)BaseLibNet2020.PathLayout.GetInt32(888);
            BaseLibNet2020.PathInfo.InsertCommand(this.ctlCaption, BaseLibNet2020.SolutionCollection.GetString(874));
            // Setting Parent adds the label to this panel's Controls collection.
            ctlCaption.Parent = this;
            this.ctlCaption.AutoSizeMode = (LabelAutoSizeMode)BaseLibNet2020.PathLayout.GetInt32(892);
        }
        protected override void OnLoaded()
        {
            base.OnLoaded();
            // Repaints once loading finishes, so the caption is drawn with the settled appearance
            // and font.
            this.Invalidate();
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                // The value is stored first and the control is then handed to
                // StubQueue.InsertCommand.
                BaseLibNet2020.StubQueue.InsertCommand(this);
            }
        }

        [Browsable(true)]
        public override System.Drawing.Font Font
        {
            get
            {
                return this.Appearance.Font;
            }
            set
            {
                this.Appearance.Font = value;
                // The label gets the same font as the panel appearance, so the painted caption
                // follows the panel font.
                this.ctlCaption.Appearance.Font = value;
                base.Invalidate();
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            this.ctlCaption.Appearance.Font = this.Appearance.Font;
            base.Invalidate();
        }

        public override void EndInit()
        {
            // After initialization, the label font is synced from this.Font, whose getter returns
            // Appearance.Font.
            base.EndInit();
            this.ctlCaption.Appearance.Font = this.Font;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The enum is cast to int so it can be compared with the values stored at offsets 860
            // and 864.
            int hAlignment = (int)this.Appearance.TextOptions.HAlignment;
            // A match with the value at 860 selects the alignment at 876, a match with the value
            // at 864 selects the one at 872, and anything else falls back to 868.
            FillGroup(this, this.ctlCaption.Font, this.Text,
                (hAlignment == BaseLibNet2020.PathLayout.GetInt32(860)) ?
                (StringAlignment)BaseLibNet2020.PathLayout.GetInt32(876) :
                (hAlignment == BaseLibNet2020.PathLayout.GetInt32(864)) ?
                (StringAlignment)BaseLibNet2020.PathLayout.GetInt32(872) :
                (StringAlignment)BaseLibNet2020.PathLayout.GetInt32(868),
                this.Padding, e);
        }

        protected override void RaiseCustomDrawCaption(GroupCaptionCustomDrawEventArgs e)
        {
        }

        public static void FillGroup(System.Windows.Forms.Control c, System.Drawing.Font font, string text, System.Drawing.StringAlignment alignment, System.Windows.Forms.Padding padding, System.Windows.Forms.PaintEventArgs e)
        {
            // The skin comes from UserLookAndFeel.Default, not from this control's own look and
            // feel.
            DevExpress.Skins.SkinElement element = DevExpress.Skins.TabSkins.GetSkin(UserLookAndFeel.Default)[DevExpress.Skins.TabSkins.SkinTabHeaderLine];
            System.Drawing.Font sFont = font;
            // A null font falls back to the font of the control being painted.
            if (font == null)
            {
                sFont = c.Font;
            }
            int x = BaseLibNet2020.PathLayout.GetInt32(880);
            int y = BaseLibNet2020.PathLayout.GetInt32(884);
            // The drawing rectangle has the full client width and height, shifted by the origin
            // read from offsets 880 and 884.
            BaseLibNet2020.ActivatorEventArgs.InsertCommand
            (
                element,
                sFont,
                text,
                new System.Drawing.Rectangle
                (
                    x,
                    y,
                    c.ClientSize.Width,
                    c.ClientSize.Height
                ),
                alignment,
                padding,
                e
            );
        }
    }
}
