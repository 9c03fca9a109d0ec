/*
 * Hosts a caller-supplied DialogBoxControl in a modal, skinned dialog that has a bottom bar of
 * OK/Cancel and optional custom buttons. Show calls the content's OnInit, builds the form, docks
 * the content and sets the content's back-reference to the dialog. It then adds custom buttons and
 * blocks in ShowDialog. The content configures the dialog through virtual properties, and its OK,
 * Cancel and CustomOnClick methods are consulted before the dialog closes. Button positions are
 * recomputed by _adjustControls on Load and on every Resize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace TeltaZo.Forms {
    public class DialogBox : XtraForm {

        private DialogBoxControl userControl;
        /// <summary>
        /// Set once an OK or Cancel button click is allowed to close, so OnFormClosing does not ask
        /// the content's Cancel a second time.
        /// </summary>
        private bool _clickOk;
        /// <summary>
        /// Stays null when the content supplies no custom button texts; _adjustControls and
        /// EnableButtons test for that.
        /// </summary>
        private List<SimpleButton> _customButtons;
        private IContainer components;
        private SimpleButton cancelButton;
        private SimpleButton okButton;
        private PanelControl buttonsPanel;
        private PanelControl spacerPanel;
        public PanelControl botPanel;
        private LabelControl descriptionLabel;

        private DialogBox()
        {
            InitializeComponent();
            // The description label takes the current skin's info background and text colours.
            Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default);
            descriptionLabel.Dock = DockStyle.Top;
            descriptionLabel.BackColor = skin.Colors.GetColor(CommonColors.Info);
            descriptionLabel.ForeColor = skin.Colors.GetColor(CommonColors.InfoText);
            AutoSize = false;
        }

        /// <summary>
        /// Only entry point, since the constructor is private. The call blocks until the modal
        /// dialog closes, disposes the dialog (not the content) and returns its DialogResult.
        /// </summary>
        public static DialogResult Show(DialogBoxControl control, int padding = 0)
        {
            control.AutoSize = true;
            control.Top = padding;
            control.Left = padding;
            control.OnInit();

            var fm = new DialogBox();
            fm.botPanel.Dock = DockStyle.Bottom;
            fm.botPanel.Left = 0;
            // The bar height is the button height plus its top margin above and below: with the
            // designer's Top 8 and Height 23 this gives 39.
            fm.botPanel.Height = 2 * fm.okButton.Top + fm.okButton.Height;

            fm.SizeGripStyle = control.resizeable ? SizeGripStyle.Show : SizeGripStyle.Hide;
            fm.FormBorderStyle = control.resizeable ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;

            if (!string.IsNullOrEmpty(control.okText))
                fm.okButton.Text = control.okText;

            if (!string.IsNullOrEmpty(control.description)) {
                fm.descriptionLabel.Top = padding;
                fm.descriptionLabel.Left = padding;
                fm.descriptionLabel.Visible = true;
                fm.descriptionLabel.Text = control.description;
                // The content is pushed down by the label's height so the two don't overlap.
                control.Top = control.Top + fm.descriptionLabel.Height;
            }

            fm.buttonsPanel.Dock = DockStyle.Fill;

            // This back-reference is set only after OnInit has run, so Close and EnableButtons
            // cannot be used from OnInit or the content's constructor.
            control.dialog = fm;
            fm.userControl = control;

            if (control.resizeable) {
                Size controlSize = control.Size;
                Size clientSize = fm.ClientRectangle.Size;
                control.Dock = DockStyle.Fill;
                fm.botPanel.Dock = DockStyle.Bottom;
                fm.ControlBox = true;
                fm.MaximizeBox = true;
                fm.MinimizeBox = false;
                // Subtracting the client width from the form width leaves the border and chrome
                // width, so the form ends up exactly wide enough for the content plus padding on
                // both sides.
                fm.Width = fm.Width - clientSize.Width + controlSize.Width + 2 * padding;
                fm.Height = fm.Height - clientSize.Height + (controlSize.Height + fm.botPanel.Height);
                Rectangle area = Screen.GetWorkingArea(control);
                // Centres within the working area's size, e.g. a 1920-wide area and a 400-wide
                // form give Left 760.
                fm.Left = (area.Width - fm.Width) / 2;
                area = Screen.GetWorkingArea(control);
                fm.Top = (area.Height - fm.Height) / 2;
            }

            fm.spacerPanel.Visible = false;

            var controls = new List<Control>();
            foreach (Control ctl in fm.Controls)
                controls.Add(ctl);

            // Docked controls are laid out in reverse z-order, so re-adding the content first
            // (index 0) makes its Fill dock take only the space left after the bottom bar and the
            // description label.
            fm.Controls.Clear();
            fm.Controls.Add(control);
            foreach (Control ctl in controls)
                fm.Controls.Add(ctl);

            fm.Text = control.title;
            // Fixed-size layout is deferred to Load, when the content has its auto-sized size. The
            // bar goes under the content and the form is shrunk or grown around it, then centred.
            fm.Load += (sender, e) => {
                Size controlSize = control.Size;
                Size clientSize = fm.ClientRectangle.Size;
                if (!control.resizeable) {
                    fm.botPanel.Top = control.Top + control.Height + padding;
                    fm.botPanel.Width = controlSize.Width + 2 * padding;
                    fm.Width = fm.Width - clientSize.Width + controlSize.Width + 2 * padding;
                    fm.Height = fm.Height - clientSize.Height + (fm.botPanel.Top + fm.botPanel.Height);
                    Rectangle area = Screen.GetWorkingArea(control);
                    fm.Left = (area.Width - fm.Width) / 2;
                    area = Screen.GetWorkingArea(control);
                    fm.Top = (area.Height - fm.Height) / 2;
                }

                fm._adjustControls();
            };
            fm.Resize += (sender, e) => fm._adjustControls();

            // Runs before ShowDialog so the custom buttons already exist when Load first calls
            // _adjustControls.
            fm._addCustomButtons();

            DialogResult result = fm.ShowDialog();
            // The content belongs to the caller, who may still read it, so it is taken out before the
            // dialog and its own controls are disposed.
            fm.Controls.Remove(control);
            fm.Dispose();
            return result;
        }

        private void OnOK(object sender, EventArgs e)
        {
            bool close = true;
            // The content can clear close to keep the dialog open, e.g. after failed validation.
            // Setting DialogResult on the modal form is what closes it.
            userControl.OK(ref close);
            if (close)
            {
                _clickOk = true;
                DialogResult = DialogResult.OK;
            }
        }

        private void OnCancel(object sender, EventArgs e)
        {
            bool close = true;
            userControl.Cancel(ref close);
            if (close)
            {
                _clickOk = true;
                DialogResult = DialogResult.Cancel;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Only a user close that did not come from an accepted button click (title bar,
            // Alt+F4) is routed to the content's Cancel, which can veto it.
            if (e.CloseReason != CloseReason.UserClosing || _clickOk)
                return;

            bool close = true;
            userControl.Cancel(ref close);
            if (!close)
                e.Cancel = true;
        }

        #region CustomButtons

        private void _addCustomButtons()
        {
            string[] texts = userControl.customButtonsText;
            if (texts == null) return;

            _customButtons = new List<SimpleButton>();
            int top = okButton.Top;
            // Spacing and the panel margin both derive from the OK button's top offset, e.g. 8
            // gives a 16-pixel gap and a first button at 16.
            int spacing = 2 * top;
            int curX = spacing;
            if (!userControl.appendCustomButtons) {
                // Replace mode: clearing the panel removes the OK and Cancel buttons. The width is
                // sized for the custom row, e.g. three 75-wide buttons give 75*3 + 16*2 + 16 =
                // 273.
                buttonsPanel.Controls.Clear();
                buttonsPanel.Width = okButton.Width * texts.Length + spacing * (texts.Length - 1) + 2 * top;
            }

            int index = 0;
            foreach (string text in texts) {
                var btn = new SimpleButton();
                btn.Left = curX;
                btn.Top = okButton.Top;
                btn.Width = userControl.customButtonsSize > 0 ? userControl.customButtonsSize : okButton.Width;
                btn.Height = okButton.Height;
                btn.Text = text;
                // The index in Tag marks a button as custom; OK and Cancel keep a null Tag, and
                // _adjustControls relies on that difference.
                btn.Tag = index;
                btn.Click += (sender, e) => {
                    int btnIndex = (int)btn.Tag;
                    // With the default index of -1 no button matches, since indexes start at 0.
                    // The mapping applies only in replace mode.
                    if (!userControl.appendCustomButtons && btnIndex == userControl.customOkButtonIndex)
                        DialogResult = DialogResult.OK;
                    if (!userControl.appendCustomButtons && btnIndex == userControl.customCancelButtonIndex)
                        DialogResult = DialogResult.Cancel;
                    // A None from the content keeps the result set above (or by its own Close).
                    DialogResult result = userControl.CustomOnClick(btnIndex);
                    if (result != DialogResult.None)
                        DialogResult = result;
                };
                _customButtons.Add(btn);
                buttonsPanel.Controls.Add(btn);
                curX += btn.Width + spacing;
                index++;
            }
        }

        private void _adjustControls()
        {
            // Rebuilt on every call from the current state, so Load and each Resize give the same
            // layout for the same sizes.
            Size size = userControl.Size;
            descriptionLabel.Width = size.Width;

            List<SimpleButton> buttons = _customButtons != null
                ? new List<SimpleButton>(_customButtons)
                : new List<SimpleButton>();
            // OK and Cancel take part only when there are no custom buttons or the custom ones are
            // appended. In replace mode they are no longer in the panel.
            if (_customButtons == null || userControl.appendCustomButtons) {
                if (!buttons.Contains(okButton))
                    buttons.Add(okButton);

                if (userControl.hasCancel) {
                    if (!buttons.Contains(cancelButton))
                        buttons.Add(cancelButton);
                }
                else
                    cancelButton.Visible = false;
            }

            HorizontalAlignment alignment = userControl.buttonsAlignment;
            // A lone button is always centred, whatever alignment the content asks for.
            if (buttons.Count == 1)
                alignment = HorizontalAlignment.Center;

            var centeredButtons = new List<SimpleButton>();
            switch (alignment) {
                case HorizontalAlignment.Left: {
                        // Buttons run from x 8 with 6-pixel gaps. Appended custom buttons that
                        // should be centred are set aside for the pass below.
                        int curX = 8;
                        foreach (SimpleButton btn in buttons) {
                            btn.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                            if (btn.Tag != null && userControl.appendCustomButtons && userControl.customButtonsCentered) {
                                centeredButtons.Add(btn);
                                continue;
                            }

                            btn.Left = curX;
                            curX += btn.Width + 6;
                        }

                        break;
                    }

                case HorizontalAlignment.Right: {
                        int curX = buttonsPanel.Width - 8;
                        // Reversing places the last button (Cancel when present) rightmost. With a
                        // 380-wide panel it lands at 297 and the next at 216.
                        buttons.Reverse();

                        foreach (SimpleButton btn in buttons) {
                            btn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                            if (btn.Tag != null && userControl.appendCustomButtons && userControl.customButtonsCentered) {
                                centeredButtons.Add(btn);
                                continue;
                            }

                            btn.Left = curX - btn.Width;
                            curX -= btn.Width + 6;
                        }

                        break;
                    }

                case HorizontalAlignment.Center: {
                        int totalWidth = buttonsPanel.Width;
                        foreach (SimpleButton btn in buttons) {
                            btn.Anchor = AnchorStyles.Top;
                            totalWidth -= btn.Width;
                        }

                        // The leftover width is split evenly, with half a share before the first
                        // button. For example, a 380 panel with two 75-wide buttons leaves 230, so
                        // 115 per button, placing them at 57 and 247.
                        double spacePerBtn = ((double)totalWidth / buttons.Count);
                        double x = (spacePerBtn / 2.0);
                        foreach (SimpleButton btn in buttons) {
                            btn.Left = (int)x;

                            if (btn.Tag == null || !userControl.appendCustomButtons || userControl.customButtonsCentered)
                                x += btn.Width + spacePerBtn;
                        }

                        break;
                    }
            }

            // Appended custom buttons are centred in the gap beside the OK/Cancel group rather
            // than across the whole bar.
            if (centeredButtons.Count > 0 && userControl.appendCustomButtons && userControl.customButtonsCentered
                && alignment != HorizontalAlignment.Center) {
                int leftBound = 0;
                int rightBound = size.Width;
                if (alignment == HorizontalAlignment.Left) {
                    // Left alignment: the gap starts 6 pixels after the right edge of the
                    // rightmost standard button. With OK at 8 and Cancel at 89 this is 170.
                    foreach (SimpleButton btn in buttons)
                        if (btn.Tag == null)
                            leftBound = Math.Max(leftBound, btn.Left + btn.Width + 6);
                }
                else if (alignment == HorizontalAlignment.Right) {
                    // Right alignment: the gap ends 6 pixels before the leftmost standard button's
                    // left edge.
                    foreach (SimpleButton btn in buttons)
                        if (btn.Tag == null)
                            rightBound = Math.Min(rightBound, btn.Left - 6);
                }

                int totalWidth = 0;
                foreach (SimpleButton btn in centeredButtons) {
                    if (totalWidth > 0)
                        totalWidth += 6;
                    totalWidth += btn.Width;
                }

                // The group (widths plus 6-pixel gaps) is centred between the bounds. Bounds 170
                // and 400 with two 75-wide buttons (156 total) give a start of 207.
                int btnLeft = (leftBound + rightBound) / 2 - totalWidth / 2;
                foreach (SimpleButton btn in centeredButtons) {
                    btn.Left = btnLeft;
                    btnLeft += btn.Width + 6;
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. Show and _adjustControls read okButton's Top, Width and Height
        /// from here, so changing them changes the bar height, spacing and custom button sizes.
        /// </summary>
        private void InitializeComponent()
        {
            botPanel = new PanelControl();
            buttonsPanel = new PanelControl();
            cancelButton = new SimpleButton();
            okButton = new SimpleButton();
            spacerPanel = new PanelControl();
            descriptionLabel = new LabelControl();
            ((ISupportInitialize)botPanel).BeginInit();
            botPanel.SuspendLayout();
            ((ISupportInitialize)buttonsPanel).BeginInit();
            buttonsPanel.SuspendLayout();
            ((ISupportInitialize)spacerPanel).BeginInit();
            SuspendLayout();
            // 
            // botPanel
            // 
            botPanel.Controls.Add(buttonsPanel);
            botPanel.Dock = DockStyle.Bottom;
            botPanel.Location = new Point(0, 221);
            botPanel.Name = "botPanel";
            botPanel.Size = new Size(384, 40);
            botPanel.TabIndex = 1;
            // 
            // buttonsPanel
            // 
            buttonsPanel.BorderStyle = BorderStyles.NoBorder;
            buttonsPanel.Controls.Add(cancelButton);
            buttonsPanel.Controls.Add(okButton);
            buttonsPanel.Dock = DockStyle.Fill;
            buttonsPanel.Location = new Point(2, 2);
            buttonsPanel.Name = "buttonsPanel";
            buttonsPanel.Size = new Size(380, 36);
            buttonsPanel.TabIndex = 0;
            // 
            // cancelButton
            // 
            // No DialogResult of its own: OnCancel sets it only when the content lets the dialog
            // close.
            cancelButton.DialogResult = DialogResult.None;
            cancelButton.Location = new Point(298, 8);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 1;
            cancelButton.Text = "Cancel";
            cancelButton.Click += new EventHandler(OnCancel);
            // 
            // okButton
            // 
            okButton.Location = new Point(217, 8);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 0;
            okButton.Text = "OK";
            okButton.Click += new EventHandler(OnOK);
            // 
            // spacerPanel
            // 
            spacerPanel.Dock = DockStyle.Fill;
            spacerPanel.Location = new Point(0, 32);
            spacerPanel.Name = "spacerPanel";
            spacerPanel.Size = new Size(384, 189);
            spacerPanel.TabIndex = 2;
            // 
            // descriptionLabel
            // 
            descriptionLabel.Appearance.Font = new Font(AppearanceObject.DefaultFont.FontFamily, 9.75F);
            descriptionLabel.Appearance.Options.UseFont = true;
            descriptionLabel.Appearance.Options.UseTextOptions = true;
            descriptionLabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            descriptionLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            descriptionLabel.AllowHtmlString = true;
            descriptionLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            descriptionLabel.Dock = DockStyle.Top;
            descriptionLabel.Location = new Point(0, 0);
            descriptionLabel.Margin = new Padding(3);
            descriptionLabel.Name = "descriptionLabel";
            descriptionLabel.Padding = new Padding(8, 8, 8, 8);
            descriptionLabel.Size = new Size(384, 32);
            descriptionLabel.TabIndex = 3;
            descriptionLabel.Text = "descriptionLabel";
            descriptionLabel.Visible = false;
            // 
            // DialogBox
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(384, 261);
            ControlBox = false;
            Controls.Add(botPanel);
            Controls.Add(spacerPanel);
            Controls.Add(descriptionLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(200, 100);
            Name = "DialogBox";
            ShowIcon = false;
            StartPosition = FormStartPosition.Manual;
            Text = "DialogBox";
            ((ISupportInitialize)botPanel).EndInit();
            botPanel.ResumeLayout(false);
            ((ISupportInitialize)buttonsPanel).EndInit();
            buttonsPanel.ResumeLayout(false);
            ((ISupportInitialize)spacerPanel).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Base class for dialog content. A subclass overrides the virtual properties to configure
        /// the dialog and the OK, Cancel and CustomOnClick hooks to control closing. The defaults
        /// give a right-aligned OK/Cancel bar, a fixed size and no custom buttons.
        /// </summary>
        public class DialogBoxControl : XtraUserControl {

            internal DialogBox dialog;
            /// <summary>
            /// Never assigned in the class itself, so appendCustomButtons and customButtonsCentered
            /// return false unless a subclass overrides them.
            /// </summary>
            private readonly bool _appendCustomButtons;
            private readonly bool _customButtonsCentered;

            public DialogBoxControl()
            {
            }

            public virtual string title {
                get { return "Dialog"; }
            }

            public virtual string description {
                // A null or empty description keeps the label hidden.
                get { return null; }
            }

            public virtual bool hasCancel {
                get { return true; }
            }

            public virtual string okText {
                // An empty text keeps the button's own "OK" caption.
                get { return string.Empty; }
            }

            public virtual HorizontalAlignment buttonsAlignment {
                get { return HorizontalAlignment.Right; }
            }

            public virtual bool resizeable {
                get { return false; }
            }

            /// <summary>
            /// Clearing close keeps the dialog open. Left true, the dialog closes with
            /// DialogResult.OK.
            /// </summary>
            public virtual void OK(ref bool close)
            {
            }

            public virtual void Cancel(ref bool close)
            {
            }

            public virtual void OnInit()
            {
            }

            public virtual string[] customButtonsText {
                // Null means no custom buttons. A non-null array replaces OK and Cancel unless
                // appendCustomButtons is true.
                get { return null; }
            }

            public virtual bool appendCustomButtons {
                get { return _appendCustomButtons; }
            }

            public virtual bool customButtonsCentered {
                get { return _customButtonsCentered; }
            }

            public virtual int customOkButtonIndex {
                get { return -1; }
            }

            public virtual int customCancelButtonIndex {
                get { return -1; }
            }

            public virtual int customButtonsSize {
                // Zero or less means custom buttons take the OK button's width.
                get { return 0; }
            }

            public virtual DialogResult CustomOnClick(int btnIndex)
            {
                // Returning None leaves the dialog's result as it was. Any other value is assigned
                // and closes the dialog.
                return DialogResult.None;
            }

            protected void Close(DialogResult dialogResult = DialogResult.OK)
            {
                // Assigning the result closes the modal dialog directly, without consulting OK or
                // Cancel.
                dialog.DialogResult = dialogResult;
            }

            protected void EnableButtons(bool enable)
            {
                // Custom buttons are toggled too when present, so the whole button bar changes
                // together.
                if (dialog._customButtons != null) {
                    foreach (SimpleButton btn in dialog._customButtons)
                        btn.Enabled = enable;
                }

                dialog.okButton.Enabled = enable;
                dialog.cancelButton.Enabled = enable;
            }
        }
    }
}
