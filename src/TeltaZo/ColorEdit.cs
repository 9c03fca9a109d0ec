/*
 * A DevExpress BaseEdit whose value is a Color and whose background shows that color. The
 * EditValue getter returns _color; the setter converts the value through MenuSettings and
 * SymbolToken and assigns color. The color and bkColor setters repaint the background, preferring
 * bkColor when it is non-empty. A child TeltaZo.ButtonEdit sits at the right edge, and clicking
 * it, or clicking the control with the mouse button matching the table value at 960, calls
 * EmulatorManager.InsertCommand(this). The height is pinned to DefaultHeight, which is measured
 * once by hosting a TextEdit on a temporary form and then cached in a static field shared by every
 * instance.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace TeltaZo
{
    [Description("Provides the color editing feature."), ToolboxBitmap(typeof(BaseEdit), "Bitmaps256.TextEdit.bmp"), ToolboxItem(true)]
    public class ColorEdit : DevExpress.XtraEditors.BaseEdit
        , IRWDataField
        , ICanSuspendChangeEvent
    {
        private Color _color = BaseLibNet2020.ViewSerializer.InsertCommand(BaseLibNet2020.SolutionCollection.GetString(877));
        /// <summary>
        /// The background override starts from ConditionSerializer's value for Defs.Null; only a
        /// non-empty bkColor takes precedence over color.
        /// </summary>
        private Color _bkColor = BaseLibNet2020.ConditionSerializer.InsertCommand(Defs.Null);
        /// <summary>
        /// Resolves to TeltaZo.ButtonEdit, because a type in the enclosing namespace takes
        /// precedence over the imported DevExpress ButtonEdit.
        /// </summary>
        private ButtonEdit ctlButton = null;
        private static ColorDialog colorDialog = null;
        /// <summary>
        /// Zero means the height has not been measured yet; the field is static, so the measured
        /// value is shared by all instances.
        /// </summary>
        private static int _defaultHeight;

        private string _tableName;
        private string _fieldName;
        private bool _required;
        private bool _chSusp;

        public ColorEdit()
        {
            ctlButton = new ButtonEdit();
            ctlButton.BorderStyle = (BorderStyles)BaseLibNet2020.PathLayout.GetInt32(988);
            ctlButton.Properties.ButtonsStyle = (BorderStyles)BaseLibNet2020.PathLayout.GetInt32(992);
            ctlButton.ButtonClick += new ButtonPressedEventHandler(ctlButton_ButtonClick);
            this.Controls.Add(ctlButton);
            BaseLibNet2020.QueueInvoker.InsertCommand(this.Properties, BaseLibNet2020.PathLayout.GetInt32(996) != 0);
            // Reading DefaultHeight here can trigger the one-time measurement during construction
            // of the first instance.
            this.Height = DefaultHeight;
            this.Properties.Appearance.Options.UseBackColor = BaseLibNet2020.PathLayout.GetInt32(1000) != 0;
            this.BorderStyle = (BorderStyles)BaseLibNet2020.PathLayout.GetInt32(1004);
        }
        #region ColorEditProps
        public Color bkColor
        {
            get { return _bkColor; }
            set
            {
                _bkColor = value;
                // Color.IsEmpty is true only for Color.Empty, not for Transparent; for example,
                // with bkColor empty and color Red the background is Red, and setting bkColor to
                // Blue makes it Blue.
                this.Properties.Appearance.BackColor = !_bkColor.IsEmpty ? _bkColor : _color;
                BaseLibNet2020.ConfigCollection.InsertCommand(this);
            }
        }
        public Color color
        {
            get { return _color; }
            set
            {
                _color = value;
                this.Properties.Appearance.BackColor = !_bkColor.IsEmpty ? _bkColor : _color;
                BaseLibNet2020.ConfigCollection.InsertCommand(this);
            }
        }
        #endregion
        public override int CalcMinHeight()
        {
            return DefaultHeight;
        }
        protected override void UpdateFixedHeight()
        {
            base.UpdateFixedHeight();
            // Layout may change the height, so it is pinned back; the comparison avoids assigning
            // Height, and resizing again, when it already matches.
            if (this.Height != DefaultHeight)
            {
                this.Height = DefaultHeight;
            }
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The button is made square from its current height before that height is reset to
            // DefaultHeight below, so its width follows the height set on the previous resize.
            ctlButton.Width = ctlButton.Height;
            // Right-aligns the button: for a client width W and button width B, Left becomes W − B
            // minus the margin read at offset 924.
            this.ctlButton.Left = this.ClientSize.Width - this.ctlButton.Width - BaseLibNet2020.PathLayout.GetInt32(924);
            this.ctlButton.Top = BaseLibNet2020.PathLayout.GetInt32(928);
            this.ctlButton.Height = DefaultHeight;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        public override object EditValue
        {
            get
            {
                return _color;
            }
            set
            {
                // Values for which MenuSettings returns null are ignored, and the current color is
                // kept.
                if (BaseLibNet2020.MenuSettings.InsertCommand(value) != null)
                {
                    this.color = BaseLibNet2020.SymbolToken.InsertCommand(value);
                }
            }
        }
        private static int DefaultHeight
        {
            get
            {
                // If the measurement itself came out as 0, it would be repeated on every read,
                // since 0 marks the unmeasured state.
                if (_defaultHeight == 0)
                {
                    Form form = BaseLibNet2020.FunctionProvider.InsertCommand();
                    TextEdit edit = BaseLibNet2020.ProcessSerializer.InsertCommand();
                    form.Controls.Add(edit);
                    BaseLibNet2020.EmulatorTree.FreeProject(form, BaseLibNet2020.PathLayout.GetInt32(932) != 0);
                    form.Location = new Point(BaseLibNet2020.PathLayout.GetInt32(936), BaseLibNet2020.PathLayout.GetInt32(940));
                    form.Size = new Size(BaseLibNet2020.PathLayout.GetInt32(944), BaseLibNet2020.PathLayout.GetInt32(948));
                    form.StartPosition = (FormStartPosition)BaseLibNet2020.PathLayout.GetInt32(952);
                    BaseLibNet2020.PathSettings.InsertCommand(form);
                    // The TextEdit height is read after PathSettings.InsertCommand has run on the
                    // form and before DirectoryLoader.InsertCommand, so this order must be kept.
                    _defaultHeight = edit.Height;
                    BaseLibNet2020.DirectoryLoader.InsertCommand(form);
                }
                return _defaultHeight;
            }
        }

        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }
        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }
        public int MaxLength
        {
            // The getter returns the table value at offset 956, and the setter discards its
            // argument.
            get { return BaseLibNet2020.PathLayout.GetInt32(956); }
            set { ; }
        }
        public bool Required
        {
            get { return _required; }
            set { _required = value; }
        }
        [Browsable(false)]
        public object DataValue
        {
            get { return this.EditValue; }
            set { this.EditValue = value; }
        }
        [Browsable(false)]
        public string ControlName { get { return this.Name; } }
        [Browsable(false)]
        public System.Type FieldType { get { return BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.RegistryLoader.InsertCommand()); } }
        /// <summary>
        /// The explicit IRField.DataValue has only a setter, and it writes EditValue just like
        /// DataValue does.
        /// </summary>
        object IRField.DataValue
        {
            set { this.EditValue = value; }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // The MouseButtons flag is cast to int and compared with the table value at offset
            // 960.
            if ((int)e.Button == BaseLibNet2020.PathLayout.GetInt32(960))
            {
                BaseLibNet2020.EmulatorManager.InsertCommand(this);
            }
        }
        public void SetError()
        {
        }
        public void Clear()
        {
            this.EditValue = BaseLibNet2020.ConditionSerializer.InsertCommand(Defs.Null);
        }
        public void SuspendChangedEvent()
        {
            _chSusp = true;
        }
        public void ResumeChangedEvent()
        {
            _chSusp = false;
        }

        #region Implementazione IRWField
        bool IRWField.Enabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }
        bool IRWField.ReadOnly
        {
            get { return BaseLibNet2020.ProcessService.InsertCommand(this); }
        }

        #endregion

        private void ctlButton_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Clicking the child button has the same effect as a matching mouse click on the
            // control.
            BaseLibNet2020.EmulatorManager.InsertCommand(this);
        }
    }
}
