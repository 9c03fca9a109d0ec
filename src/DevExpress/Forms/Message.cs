/*
 * Builds and shows a message form with a title, a text, an icon, a row of generated buttons and a
 * details area that can be toggled. The static ShowMsg and ShowError overloads, and the instance
 * Error and Msg methods, each create or use a Message and route into the private ShowMsg, which
 * returns a DialogResult. That method composes the form and label texts, filters and lays out the
 * buttons, and records which one is default and which is cancel. AdjustLayout and ToggleDetails
 * resize the form, MessageShown rearranges controls once the form appears, and ButtonClick
 * forwards presses to OnButtonPressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BaseLibNet2020;
using TeltaZo.Forms;

namespace DevExpress.Forms
{
    /// <summary>
    /// Message form whose button row is rebuilt on every private ShowMsg call from a list of Button
    /// descriptors; each static helper builds a fresh instance, so no state carries over between
    /// static calls.
    /// </summary>
    public class Message : FormBase
    {
        /// <summary>
        /// Describes one button to generate: its caption and the DialogResult that is passed to
        /// SymbolScope together with the generated SimpleButton.
        /// </summary>
        public class Button
        {
            /// <summary>
            /// Passed through OutlineScope in ShowMsg; a result of 0 removes the entry before any
            /// control is made.
            /// </summary>
            public string caption;
            /// <summary>
            /// Left at the enum's default value when the one-argument constructor or the
            /// parameterless constructor is used.
            /// </summary>
            public DialogResult result;

            public Button() { }

            public Button(string _sCaption) { caption = _sCaption; }

            public Button(string _sCaption, DialogResult _drResult)
            {
                caption = _sCaption;
                result = _drResult;
            }
        }

        /// <summary>
        /// Shows a one-button message and discards the result, filling the caption slot with
        /// caption and leaving title null, so ShowMsg takes its no-title branch.
        /// </summary>
        public void Error(string caption, string text)
        {
            List<Button> buttons = new List<Button>();
          
            // Only one button is added here, so the dialog can only end through it or through
            // whatever the final helper in ShowMsg allows.
            buttons.Add(new Button(BaseLibNet2020.SolutionCollection.InsertCommand(51), (DialogResult)BaseLibNet2020.PathLayout.InsertCommand(160)));

            ShowMsg((Message.IconTable)BaseLibNet2020.PathLayout.InsertCommand(164),
                caption,
                null,
                text,
                buttons,
                BaseLibNet2020.PathLayout.InsertCommand(168),
                BaseLibNet2020.PathLayout.InsertCommand(172),
                BaseLibNet2020.PathLayout.InsertCommand(176),
                BaseLibNet2020.AssistantScope.InsertCommand());
        }

        /// <summary>
        /// Same routing as the single-button Error overload but with the caller's buttons, sizes,
        /// default, cancel and icon, and it returns the result; the caller's list may be shortened
        /// by ShowMsg's filtering loop.
        /// </summary>
        public DialogResult Error(string caption, string text,
            List<DevExpress.Forms.Message.Button> vButtons,
            int wButtonSize, int iDefault, int iCancel, System.Drawing.Icon icon)
        {
            return ShowMsg((Message.IconTable)BaseLibNet2020.PathLayout.InsertCommand(180), caption, null, text, vButtons,
                wButtonSize, iDefault, iCancel, icon);
        }

        /// <summary>
        /// Mirrors the second Error overload and differs only in the IconTable value it passes,
        /// which decides whether ShowMsg builds and passes on the combined caption, title and text
        /// string.
        /// </summary>
        public DialogResult Msg(string caption, string text,
            List<DevExpress.Forms.Message.Button> vButtons,
            int wButtonSize, int iDefault, int iCancel, System.Drawing.Icon icon)
        {
            return ShowMsg((Message.IconTable)BaseLibNet2020.PathLayout.InsertCommand(184), caption, null, text, vButtons,
                wButtonSize, iDefault, iCancel, icon);
        }

        /// <summary>
        /// iButton is the number stored on the pressed button after ButtonClick's adjustment, not a
        /// position in the caller's list.
        /// </summary>
        public delegate void ButtonPressedEventHandler(object sender, int iButton);

        public event ButtonPressedEventHandler OnButtonPressed;

        internal enum IconTable { Error = 0, Msg = 1 };

        /// <summary>
        /// detailsVisible and defaultButtonIndex are read before the controls exist; ShowMsg later
        /// overwrites defaultButtonIndex from its argument, and toggles detailsVisible once before
        /// layout.
        /// </summary>
        public Message(string _sApplication)
        {
            detailsVisible = BaseLibNet2020.PathLayout.InsertCommand(316) != 0;
            defaultButtonIndex = BaseLibNet2020.PathLayout.InsertCommand(320);

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Stored after InitializeComponent and read only by ShowMsg when it builds the form
            // text.
            application = _sApplication;
        }

        /// <summary>
        /// Passes null as caption and title as title, so the title label is used when title is
        /// non-null.
        /// </summary>
        public static void ShowMsg(String sApplication, string title, string text)
        {
            List<Button> vButtons = new List<Button>();

            vButtons.Add(new Message.Button(BaseLibNet2020.SolutionCollection.InsertCommand(1), (DialogResult)BaseLibNet2020.PathLayout.InsertCommand(0)));

            new Message(sApplication).ShowMsg((IconTable)BaseLibNet2020.PathLayout.InsertCommand(4),
                null, title, text, vButtons, BaseLibNet2020.PathLayout.InsertCommand(8),
                BaseLibNet2020.PathLayout.InsertCommand(12), BaseLibNet2020.PathLayout.InsertCommand(16),
                BaseLibNet2020.BuilderLoader.InsertCommand());
        }

        /// <summary>
        /// Chains through the two-argument overload to the three-argument one with null application
        /// and title, which takes the no-title branch in ShowMsg.
        /// </summary>
        public static void ShowMsg(string text)
        {
            ShowMsg(null, text);
        }

        public static void ShowMsg(string application, string text)
        {
            ShowMsg(application, null, text);
        }

        public static void ShowError(string text)
        {
            ShowError(null, text);
        }

        /// <summary>
        /// Goes through the instance Error method, so text fills the text slot, the caption is null
        /// and the title is null.
        /// </summary>
        public static void ShowError(string application, string text)
        {
            List<Button> vButtons = new List<Button>();

            vButtons.Add(new Button(BaseLibNet2020.SolutionCollection.InsertCommand(1), (DialogResult)BaseLibNet2020.PathLayout.InsertCommand(20)));

            new Message(application).Error(null, text, vButtons,
                BaseLibNet2020.PathLayout.InsertCommand(24),
                BaseLibNet2020.PathLayout.InsertCommand(28),
                BaseLibNet2020.PathLayout.InsertCommand(32),
                BaseLibNet2020.BuilderFactory.InsertCommand());
        }

        /// <summary>
        /// Unlike the two-argument ShowError, this one calls ShowMsg directly so that title reaches
        /// the title slot.
        /// </summary>
        public static void ShowError(string application, string title, string text)
        {
            List<Button> vButtons = new List<Button>();

            vButtons.Add(new Button(BaseLibNet2020.SolutionCollection.InsertCommand(1), (DialogResult)BaseLibNet2020.PathLayout.InsertCommand(36)));

            new Message(application).ShowMsg((IconTable)BaseLibNet2020.PathLayout.InsertCommand(40),
                null, title, text, vButtons, 
                BaseLibNet2020.PathLayout.InsertCommand(44),
                BaseLibNet2020.PathLayout.InsertCommand(48),
                BaseLibNet2020.PathLayout.InsertCommand(52),
                BaseLibNet2020.BuilderFactory.InsertCommand());
        }

        /// <summary>
        /// Passes caller-supplied buttons through unchanged apart from ShowMsg's filtering, which
        /// removes entries from that same list object.
        /// </summary>
        public static DialogResult ShowMsg(string application, string title, string text,
            List<DevExpress.Forms.Message.Button> vButtons,
            int wButtonSize, int iDefault, int iCancel, System.Drawing.Icon icon)
        {
            return new Message(application).ShowMsg((IconTable)BaseLibNet2020.PathLayout.InsertCommand(56), null, title, text, vButtons,
                wButtonSize, iDefault, iCancel, icon);
        }

        public static DialogResult ShowError(string application, string title, string text,
            List<DevExpress.Forms.Message.Button> vButtons,
            int wButtonSize, int iDefault, int iCancel, System.Drawing.Icon icon)
        {
            return new Message(application).ShowMsg((IconTable)BaseLibNet2020.PathLayout.InsertCommand(60), null, title, text, vButtons,
                wButtonSize, iDefault, iCancel, icon);
        }

        /// <summary>
        /// The only static overload that passes application as the caption as well, so it appears
        /// twice in the composed form text.
        /// </summary>
        public static DialogResult ShowMsg(string application, string title,
            string text, System.Drawing.Icon icon)
        {
            List<DevExpress.Forms.Message.Button> vButtons = new List<Button>();

            vButtons.Add(new Button(BaseLibNet2020.SolutionCollection.InsertCommand(1), (DialogResult)BaseLibNet2020.PathLayout.InsertCommand(64)));

            return new Message(application).ShowMsg((IconTable)BaseLibNet2020.PathLayout.InsertCommand(68),
                application, title, text, vButtons,
                BaseLibNet2020.PathLayout.InsertCommand(72),
                BaseLibNet2020.PathLayout.InsertCommand(76),
                BaseLibNet2020.PathLayout.InsertCommand(80),
                icon);
        }
        // Methode für Ausgabe des Hinweises

        private DialogResult ShowMsg(Message.IconTable iconType, string caption, string title, string text, List<Button> buttons,
               int buttonWidth, int defaultButton, int cancelButton, System.Drawing.Icon icon)
        {
            // Only the Error icon kind builds the combined caption, title and text string and
            // hands it to the nested helper calls; other kinds skip this block.
            if (iconType == Message.IconTable.Error)
            {
                // logText is updated in place three times by WindowLayout, each time with the same
                // separator string and one of caption, title and text; null values are passed on
                // as they are.
                string logText = BaseLibNet2020.AspectInfo.categoryAvailable;

                BaseLibNet2020.WindowLayout.InsertCommand(ref logText, BaseLibNet2020.SolutionCollection.InsertCommand(6), caption);

                BaseLibNet2020.WindowLayout.InsertCommand(ref logText, BaseLibNet2020.SolutionCollection.InsertCommand(6), title);

                BaseLibNet2020.WindowLayout.InsertCommand(ref logText, BaseLibNet2020.SolutionCollection.InsertCommand(6), text);

                BaseLibNet2020.PaneQueue.InsertCommand(BaseLibNet2020.BookmarkDesigner.InsertCommand(BaseLibNet2020.AspectEditor.InsertCommand(BaseLibNet2020.SolutionCollection.InsertCommand(9), logText)));
            }

            // Overwrites the constructor's value; the button loop below compares each button's
            // stored number against this field.
            this.defaultButtonIndex = defaultButton;

            // Text leer?

            if (title != null){
                // PathInfo is the same call used below for the form, labelText and each generated
                // button's caption.
                BaseLibNet2020.PathInfo.InsertCommand(this.labelTitle, title);
            }
            else
            {
                // With no title, labelTitle gets a visibility flag from the helper and labelText
                // is moved by a helper-supplied offset from its current value.
                BaseLibNet2020.MenuItemTable.InsertCommand(this.labelTitle, BaseLibNet2020.PathLayout.InsertCommand(84) != 0);
                BaseLibNet2020.DeploymentStack.InsertCommand(this.labelText, BaseLibNet2020.DockingPaneSerializer.InsertCommand(this.labelText) - BaseLibNet2020.PathLayout.InsertCommand(88));
            }

            // Called once per ShowMsg, so the details state shown is the constructor's initial
            // flag after one pass through ToggleDetails, and the form height is adjusted
            // accordingly.
            this.ToggleDetails(null, EventArgs.Empty);

            // A width of 0 means use the helper-supplied width.
            if (buttonWidth == 0)
            {
                buttonWidth = BaseLibNet2020.PathLayout.InsertCommand(92);
            }

            int index;
            // Counts the index downward so that RemoveAt only shifts entries already checked; the
            // list removed from is the caller's own list object.
            for (index = buttons.Count - BaseLibNet2020.PathLayout.InsertCommand(96); index >= BaseLibNet2020.PathLayout.InsertCommand(104); index -= BaseLibNet2020.PathLayout.InsertCommand(100))
            {
                if (BaseLibNet2020.OutlineScope.InsertCommand(buttons[index].caption) == 0)
                {
                    buttons.RemoveAt(index);
                }
            }

            // Taken after filtering; AdjustLayout and the final width calculation use this count,
            // not the caller's original count.
            this.buttonCount = buttons.Count;

            // formText starts from PathCollection and gets application and caption appended
            // through WindowLayout with their own separators.
            string formText = BaseLibNet2020.PathCollection.InsertCommand();

            BaseLibNet2020.WindowLayout.InsertCommand(ref formText, BaseLibNet2020.SolutionCollection.InsertCommand(30), this.application);

            BaseLibNet2020.WindowLayout.InsertCommand(ref formText, BaseLibNet2020.SolutionCollection.InsertCommand(39), caption);

            BaseLibNet2020.PathInfo.InsertCommand(this, formText);

            BaseLibNet2020.PathInfo.InsertCommand(this.labelText, BaseLibNet2020.AspectEditor.InsertCommand(text, BaseLibNet2020.SolutionCollection.InsertCommand(46)));

            BaseLibNet2020.TreeNodeCollection.InsertCommand(this.pictureBoxIcon, BaseLibNet2020.LineService.InsertCommand(icon));

            // The fixed buttons are resized to buttonWidth. buttonMore is first moved by its
            // current size minus buttonWidth; for example, size 100 and buttonWidth 80 move it by
            // 20 before it is set to 80.
            BaseLibNet2020.CommandResolver.InsertCommand(this.buttonMore, BaseLibNet2020.MenuTable.InsertCommand(this.buttonMore) + (BaseLibNet2020.ViewDictionary.FreeProject(this.buttonMore) - buttonWidth));
            BaseLibNet2020.DeviceQueue.FreeProject(this.buttonMore, buttonWidth);
            BaseLibNet2020.DeviceQueue.FreeProject(this.buttonChange, buttonWidth);
            // buttonChange takes buttonMore's new position, and buttonExplain is placed one
            // buttonWidth plus a helper gap before buttonChange, so this order matters.
            BaseLibNet2020.CommandResolver.InsertCommand(this.buttonChange, BaseLibNet2020.MenuTable.InsertCommand(this.buttonMore));
            BaseLibNet2020.DeviceQueue.FreeProject(this.buttonExplain, buttonWidth);
            BaseLibNet2020.CommandResolver.InsertCommand(this.buttonExplain, BaseLibNet2020.MenuTable.InsertCommand(this.buttonChange) - buttonWidth - BaseLibNet2020.PathLayout.InsertCommand(108));

            // Rebuilt on each call; MessageShown scans this list to find the leftmost generated
            // button.
            this.buttonList = new List<SimpleButton>();
            int left = BaseLibNet2020.MenuTable.InsertCommand(this.buttonMore) + BaseLibNet2020.ViewDictionary.FreeProject(this.buttonMore) - buttonWidth;

            // left is pushed forward by one step here because each loop pass steps it back first.
            left += BaseLibNet2020.PathLayout.InsertCommand(112) + buttonWidth;
            BaseLibNet2020.MenuItemTable.InsertCommand(this.buttonMore, BaseLibNet2020.PathLayout.InsertCommand(116) != 0);

            int i;
            // Each pass moves left back by a gap plus buttonWidth and takes the entry counted from
            // the end of the list, so the last entries are placed first.
            for (i = BaseLibNet2020.PathLayout.InsertCommand(120); i < buttons.Count; i += BaseLibNet2020.PathLayout.InsertCommand(148))
            {
                left -= BaseLibNet2020.PathLayout.InsertCommand(124) + buttonWidth;
                Button button = buttons[buttons.Count - i - BaseLibNet2020.PathLayout.InsertCommand(128)];
                SimpleButton simpleButton = new SimpleButton();
                // Each SimpleButton is added to the same container as buttonMore and copies its
                // vertical placement and size fields before getting its own caption and click
                // handler.
                BaseLibNet2020.AddinDesigner.InsertCommand(BaseLibNet2020.ToolboxList.InsertCommand(BaseLibNet2020.PackageContext.InsertCommand(this.buttonMore)), simpleButton);
                BaseLibNet2020.CommandResolver.InsertCommand(simpleButton, left);
                BaseLibNet2020.DeploymentStack.InsertCommand(simpleButton, BaseLibNet2020.DockingPaneSerializer.InsertCommand(this.buttonMore));
                BaseLibNet2020.DeviceQueue.FreeProject(simpleButton, buttonWidth);
                BaseLibNet2020.DiskSite.InsertCommand(simpleButton, BaseLibNet2020.DockingPaneOptions.InsertCommand(this.buttonMore));
                BaseLibNet2020.MenuItemTable.InsertCommand(simpleButton, BaseLibNet2020.PathLayout.InsertCommand(132) != 0);
                BaseLibNet2020.PathInfo.InsertCommand(simpleButton, button.caption);
                BaseLibNet2020.SolutionManager.InsertCommand(simpleButton, BaseLibNet2020.TemplateService.InsertCommand(this.buttonMore));
                BaseLibNet2020.Toolbox.InsertCommand(simpleButton, new System.EventHandler(this.ButtonClick));
                // Stores buttons.Count minus i on the button twice; for three buttons the pass
                // with i at 0 stores 3. The value read back from it decides default and cancel
                // here and is what ButtonClick reports.
                BaseLibNet2020.ComponentLoader.InsertCommand(simpleButton, buttons.Count - i);
                BaseLibNet2020.SymbolScope.InsertCommand(simpleButton, button.result);
                BaseLibNet2020.TemplateSettings.InsertCommand(simpleButton, buttons.Count - i);
                // The default check comes first, so a button matching both defaultButton and
                // cancelButton becomes only the default.
                if (BaseLibNet2020.Memory.InsertCommand(BaseLibNet2020.Template.InsertCommand(simpleButton)) - BaseLibNet2020.PathLayout.InsertCommand(136) == this.defaultButtonIndex)
                {
                    this.buttonDefault = simpleButton;
                    BaseLibNet2020.PluginProvider.InsertCommand(this, this.buttonDefault);
                    BaseLibNet2020.DomainManager.InsertCommand(simpleButton, BaseLibNet2020.PathLayout.InsertCommand(140) != 0);
                }
                else if (BaseLibNet2020.Memory.InsertCommand(BaseLibNet2020.Template.InsertCommand(simpleButton)) - BaseLibNet2020.PathLayout.InsertCommand(144) == cancelButton)
                {
                    this.buttonCancel = simpleButton;
                    BaseLibNet2020.QueueQueue.InsertCommand(this, this.buttonCancel);
                }

                this.buttonList.Add(simpleButton);
            }

            // Combines the form's current width with a width grown from the filtered button count,
            // so more buttons need a wider form.
            BaseLibNet2020.DeviceQueue.InsertCommand(this, BaseLibNet2020.ConnectionConverter.InsertCommand(BaseLibNet2020.ViewDictionary.InsertCommand(this),
              (this.buttonCount + BaseLibNet2020.PathLayout.InsertCommand(152)) * buttonWidth + this.buttonCount * BaseLibNet2020.PathLayout.InsertCommand(156)));
 
            // Runs AdjustLayout after the buttons exist so it sees the final buttonCount and
            // buttonMore width.
            this.AdjustLayout(this, EventArgs.Empty);

            // The form itself is passed to ActivityQueue and its DialogResult becomes the return
            // value of every ShowMsg and ShowError that returns one.
            return BaseLibNet2020.ActivityQueue.InsertCommand(this);
        }

        // Standard-Formularoberfläche

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Message));
            this.panelDetails = new System.Windows.Forms.Panel();
            this.buttonExplain = new DevExpress.XtraEditors.SimpleButton();
            this.buttonChange = new DevExpress.XtraEditors.SimpleButton();
            this.panelHeader = new DevExpress.XtraEditors.PanelControl();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelText = new System.Windows.Forms.Label();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.checkBoxInfo = new DevExpress.XtraEditors.CheckEdit();
            this.buttonMore = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditInfo = new DevExpress.XtraEditors.MemoEdit();
            this.panelDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditInfo.Properties)).BeginInit();
            this.SuspendLayout();

            // 
            // panelDetails
            // 
            this.panelDetails.Controls.Add(this.buttonExplain);
            this.panelDetails.Controls.Add(this.buttonChange);
            resources.ApplyResources(this.panelDetails, BaseLibNet2020.SolutionCollection.InsertCommand(56));
            this.panelDetails.Name = BaseLibNet2020.SolutionCollection.InsertCommand(56);
            // 
            // buttonExplain
            // 
            resources.ApplyResources(this.buttonExplain, BaseLibNet2020.SolutionCollection.InsertCommand(79));
            BaseLibNet2020.ProjectSite.FreeProject(this.buttonExplain, BaseLibNet2020.PathLayout.InsertCommand(188) != 0);
            this.buttonExplain.Name = BaseLibNet2020.SolutionCollection.InsertCommand(79);
            // 
            // buttonChange
            // 
            resources.ApplyResources(this.buttonChange, BaseLibNet2020.SolutionCollection.InsertCommand(98));
            BaseLibNet2020.ProjectSite.FreeProject(this.buttonChange, BaseLibNet2020.PathLayout.InsertCommand(192) != 0);
            this.buttonChange.Name = BaseLibNet2020.SolutionCollection.InsertCommand(98);
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.labelTitle);
            this.panelHeader.Controls.Add(this.labelText);
            this.panelHeader.Controls.Add(this.pictureBoxIcon);
            resources.ApplyResources(this.panelHeader, BaseLibNet2020.SolutionCollection.InsertCommand(121));
            this.panelHeader.Name = BaseLibNet2020.SolutionCollection.InsertCommand(121);
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, BaseLibNet2020.SolutionCollection.InsertCommand(138));
            BaseLibNet2020.ServerOptions.InsertCommand(this.labelTitle, BaseLibNet2020.PackageFactory.InsertCommand());
            this.labelTitle.Name = BaseLibNet2020.SolutionCollection.InsertCommand(138);
            BaseLibNet2020.OptionsSettings.InsertCommand(this.labelTitle, new System.EventHandler(this.AdjustLayout));
            // 
            // labelText
            // 
            resources.ApplyResources(this.labelText, BaseLibNet2020.SolutionCollection.InsertCommand(159));
            BaseLibNet2020.ServerOptions.InsertCommand(this.labelText, BaseLibNet2020.PackageFactory.InsertCommand());
            this.labelText.Name = BaseLibNet2020.SolutionCollection.InsertCommand(159);
            // 
            // pictureBoxIcon
            // 
            resources.ApplyResources(this.pictureBoxIcon, BaseLibNet2020.SolutionCollection.InsertCommand(178));
            this.pictureBoxIcon.Name = BaseLibNet2020.SolutionCollection.InsertCommand(178);
            BaseLibNet2020.ConnectionInfo.InsertCommand(this.pictureBoxIcon, BaseLibNet2020.PathLayout.InsertCommand(196) != 0);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.checkBoxInfo);
            this.panelButtons.Controls.Add(this.buttonMore);
            resources.ApplyResources(this.panelButtons, BaseLibNet2020.SolutionCollection.InsertCommand(201));
            this.panelButtons.Name = BaseLibNet2020.SolutionCollection.InsertCommand(201);
            // 
            // checkBoxInfo
            // 
            resources.ApplyResources(this.checkBoxInfo, BaseLibNet2020.SolutionCollection.InsertCommand(226));
            this.checkBoxInfo.Name = BaseLibNet2020.SolutionCollection.InsertCommand(226);
            BaseLibNet2020.ActivatorSite.InsertCommand(this.checkBoxInfo.Properties, BaseLibNet2020.Plugin.InsertCommand(resources, BaseLibNet2020.SolutionCollection.InsertCommand(249)));
            // 
            // buttonMore
            // 
            resources.ApplyResources(this.buttonMore, BaseLibNet2020.SolutionCollection.InsertCommand(310));
            BaseLibNet2020.ProjectSite.FreeProject(this.buttonMore, BaseLibNet2020.PathLayout.InsertCommand(200) != 0);
            this.buttonMore.Name = BaseLibNet2020.SolutionCollection.InsertCommand(310);
            BaseLibNet2020.Toolbox.InsertCommand(this.buttonMore, new System.EventHandler(this.ToggleDetails));
            // 
            // memoEditInfo
            // 
            resources.ApplyResources(this.memoEditInfo, BaseLibNet2020.SolutionCollection.InsertCommand(337));
            this.memoEditInfo.Name = BaseLibNet2020.SolutionCollection.InsertCommand(337);
            BaseLibNet2020.PluginQueue.InsertCommand(this.memoEditInfo.Properties, BaseLibNet2020.PathLayout.InsertCommand(204) != 0);
            // 
            // Message
            // 
            BaseLibNet2020.ServerStream.InsertCommand(BaseLibNet2020.FunctionInfo.InsertCommand(this), BaseLibNet2020.MemoryStack.InsertCommand());
            BaseLibNet2020.SelectionDictionary.InsertCommand(BaseLibNet2020.LineFactory.InsertCommand(BaseLibNet2020.FunctionInfo.InsertCommand(this)), BaseLibNet2020.PathLayout.InsertCommand(208) != 0);
            resources.ApplyResources(this, BaseLibNet2020.SolutionCollection.InsertCommand(370));
            BaseLibNet2020.ProjectSite.InsertCommand(this, BaseLibNet2020.PathLayout.InsertCommand(212) != 0);
            this.Controls.Add(this.memoEditInfo);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.panelDetails);
            BaseLibNet2020.QueueEventArgs.InsertCommand(this, (System.Windows.Forms.FormBorderStyle)BaseLibNet2020.PathLayout.InsertCommand(216));
            BaseLibNet2020.IconToken.InsertCommand(BaseLibNet2020.DeviceDictionary.InsertCommand(this), BaseLibNet2020.SolutionCollection.InsertCommand(381));
            BaseLibNet2020.OutlineSerializer.InsertCommand(this, BaseLibNet2020.PathLayout.InsertCommand(220) != 0);
            BaseLibNet2020.OutlineStream.InsertCommand(this, BaseLibNet2020.PathLayout.InsertCommand(224) != 0);
            this.Name = BaseLibNet2020.SolutionCollection.InsertCommand(392);
            BaseLibNet2020.DeviceService.InsertCommand(this, BaseLibNet2020.PathLayout.InsertCommand(228) != 0);
            BaseLibNet2020.EmulatorTree.InsertCommand(this, BaseLibNet2020.PathLayout.InsertCommand(232) != 0);
            BaseLibNet2020.ToolboxLayout.InsertCommand(this, new System.EventHandler(this.MessageShown));
            this.panelDetails.ResumeLayout(BaseLibNet2020.PathLayout.InsertCommand(236) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).EndInit();
            this.panelHeader.ResumeLayout(BaseLibNet2020.PathLayout.InsertCommand(240) != 0);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.panelButtons.ResumeLayout(BaseLibNet2020.PathLayout.InsertCommand(244) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditInfo.Properties)).EndInit();
            this.ResumeLayout(BaseLibNet2020.PathLayout.InsertCommand(248) != 0);
        }

        /// <summary>
        /// Releases the components container only when disposing is true, then always lets FormBase
        /// finish disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    BaseLibNet2020.DomainAttribute.InsertCommand(this.components);
                }
            }
            base.Dispose(disposing);
        }

        #region Controls und Variablen

        private Container components = null;

        /// <summary>
        /// Flipped or kept by ToggleDetails; it controls memoEditInfo and panelDetails visibility
        /// and the direction of the height change.
        /// </summary>
        bool detailsVisible;
        /// <summary>
        /// Matched against the number stored on each generated button, after the adjustment, in
        /// ShowMsg's loop.
        /// </summary>
        int defaultButtonIndex;

        Panel panelDetails;
        Panel panelButtons;
        internal Label labelText;
        SimpleButton buttonExplain;
        SimpleButton buttonChange;
        PanelControl panelHeader;
        internal PictureBox pictureBoxIcon;
        SimpleButton buttonMore;
        MemoEdit memoEditInfo;
        CheckEdit checkBoxInfo;
        internal Label labelTitle;

        // Anzahl der Button
        int buttonCount;

        // speichert die Applikation
        string application;

        /// <summary>
        /// Holds only the generated buttons, in creation order, not buttonMore, buttonChange or
        /// buttonExplain.
        /// </summary>
        List<SimpleButton> buttonList;
        /// <summary>
        /// Null when no generated button matched the default index; MessageShown checks this before
        /// its first call.
        /// </summary>
        SimpleButton buttonDefault;

        SimpleButton buttonCancel;

        #endregion

        #region Funktionen/Methoden

        /// <summary>
        /// Grows the form to fit both labels, the icon and the button row, and is also wired to a
        /// labelTitle event. The size deltas are taken against panelHeader's old height, so the
        /// header is resized last; resizing it first would make the deltas zero.
        /// </summary>
        private void AdjustLayout(object sender, EventArgs e)
        {
            // textWidth combines the widths of labelTitle and labelText through
            // ConnectionConverter, and the same helper then merges each candidate with the
            // header's current size.
            int textWidth = BaseLibNet2020.ConnectionConverter.InsertCommand(BaseLibNet2020.ViewDictionary.FreeProject(this.labelTitle), BaseLibNet2020.ViewDictionary.FreeProject(this.labelText));
            int width = BaseLibNet2020.ConnectionConverter.InsertCommand(BaseLibNet2020.ViewDictionary.FreeProject(this.panelHeader),
                textWidth + BaseLibNet2020.MenuTable.InsertCommand(this.pictureBoxIcon) + BaseLibNet2020.ViewDictionary.FreeProject(this.pictureBoxIcon) + BaseLibNet2020.PathLayout.InsertCommand(252));
            int height = BaseLibNet2020.ConnectionConverter.InsertCommand(BaseLibNet2020.DockingPaneOptions.InsertCommand(this.panelHeader),
                BaseLibNet2020.DockingPaneOptions.InsertCommand(this.labelText) + BaseLibNet2020.DockingPaneSerializer.InsertCommand(this.labelText) + BaseLibNet2020.PathLayout.InsertCommand(256));
            // buttonMore's width was set to buttonWidth in ShowMsg, so this row width follows the
            // caller's button width.
            width = BaseLibNet2020.ConnectionConverter.InsertCommand(width,
                (this.buttonCount + BaseLibNet2020.PathLayout.InsertCommand(260)) * BaseLibNet2020.ViewDictionary.FreeProject(this.buttonMore) + BaseLibNet2020.PathLayout.InsertCommand(264));

            BaseLibNet2020.DeviceQueue.InsertCommand(this, BaseLibNet2020.ViewDictionary.InsertCommand(this) + (width - BaseLibNet2020.ViewDictionary.FreeProject(this.panelHeader)));
            BaseLibNet2020.DiskSite.FreeProject(this, BaseLibNet2020.DockingPaneOptions.FreeProject(this) + (height - BaseLibNet2020.DockingPaneOptions.InsertCommand(this.panelHeader)));
            // memoEditInfo and panelDetails are moved by the same height delta as the form,
            // keeping their offset from the header's bottom.
            BaseLibNet2020.DeploymentStack.InsertCommand(this.memoEditInfo, BaseLibNet2020.DockingPaneSerializer.InsertCommand(this.memoEditInfo) + (height - BaseLibNet2020.DockingPaneOptions.InsertCommand(this.panelHeader)));
            BaseLibNet2020.DeploymentStack.InsertCommand(this.panelDetails, BaseLibNet2020.DockingPaneSerializer.InsertCommand(this.panelDetails) + (height - BaseLibNet2020.DockingPaneOptions.InsertCommand(this.panelHeader)));
            BaseLibNet2020.DiskSite.InsertCommand(this.panelHeader, height);
        }

        /// <summary>
        /// Runs once from ShowMsg and again on each buttonMore press.
        /// </summary>
        private void ToggleDetails(object sender, EventArgs e)
        {
            // The current flag as 0 or 1 is compared with a helper value, and the comparison
            // becomes the new flag, so whether a call flips the state depends on that value.
            this.detailsVisible = (this.detailsVisible ? 1 : 0) == BaseLibNet2020.PathLayout.InsertCommand(268);

            BaseLibNet2020.MenuItemTable.InsertCommand(this.memoEditInfo, this.detailsVisible);

            BaseLibNet2020.MenuItemTable.InsertCommand(this.panelDetails, this.detailsVisible);

            int formHeight = BaseLibNet2020.DockingPaneOptions.FreeProject(this);
            // factor is chosen by the new flag and multiplied by a fixed step, so opening and
            // closing change the height by amounts picked from two separate values.
            int factor = this.detailsVisible ? BaseLibNet2020.PathLayout.InsertCommand(276) : BaseLibNet2020.PathLayout.InsertCommand(272);

            BaseLibNet2020.DiskSite.FreeProject(this, formHeight + factor * BaseLibNet2020.PathLayout.InsertCommand(280));

            string moreText = BaseLibNet2020.SolutionCollection.InsertCommand(407);

            // Both branches combine moreText with another string through AspectEditor, with
            // different strings and argument order for each state.
            BaseLibNet2020.PathInfo.InsertCommand(this.buttonMore, this.detailsVisible
                ? BaseLibNet2020.AspectEditor.InsertCommand(BaseLibNet2020.SolutionCollection.InsertCommand(427), moreText)
                : BaseLibNet2020.AspectEditor.InsertCommand(moreText, BaseLibNet2020.SolutionCollection.InsertCommand(422)));
        }

        /// <summary>
        /// Reports presses of generated buttons only; fixed buttons and buttons whose stored number
        /// is 0 raise nothing.
        /// </summary>
        private void ButtonClick(object sender, EventArgs e)
        {
            SimpleButton clickedButton = BaseLibNet2020.DialogCollection.InsertCommand(sender);

            if (clickedButton == null)
            {
                return;
            }

            // Reads back the number stored on the button in ShowMsg's loop.
            int iButtonPressed = BaseLibNet2020.Memory.InsertCommand(BaseLibNet2020.Template.InsertCommand(clickedButton));

            if (iButtonPressed == 0)
            {
                return;
            }

            // Copying the event to a local before the null test means the invoke below works on a
            // handler list that cannot change between test and call.
            Message.ButtonPressedEventHandler buttonPressed = this.OnButtonPressed;

            if (buttonPressed == null)
            {
                return;
            }
         
            // Passes the clicked button as sender and the stored number adjusted by a helper
            // offset, comparable to the adjustments used in ShowMsg's default and cancel checks.
            BaseLibNet2020.OutlineType.InsertCommand(buttonPressed, clickedButton, iButtonPressed - BaseLibNet2020.PathLayout.InsertCommand(284));
        }

        /// <summary>
        /// Runs when the form is shown, after ShowMsg's layout: it repeats the default and cancel
        /// assignments made in ShowMsg, then moves the check box if it would overlap the buttons.
        /// </summary>
        private void MessageShown(object sender, EventArgs e)
        {
            if (this.buttonDefault != null)
                BaseLibNet2020.SolutionService.InsertCommand(this.buttonDefault);

            BaseLibNet2020.PluginProvider.InsertCommand(this, this.buttonDefault);

            BaseLibNet2020.QueueQueue.InsertCommand(this, this.buttonCancel);

            int leftmost;
            leftmost = BaseLibNet2020.PathLayout.InsertCommand(288);

            int index;
            // Finds the smallest position among generated buttons; the index == 0 test makes the
            // first element seed the minimum when the loop starts there. For positions 200, 120
            // and 40 the result is 40.
            for (index = BaseLibNet2020.PathLayout.InsertCommand(292); index < this.buttonList.Count; index += BaseLibNet2020.PathLayout.InsertCommand(296))
            {
                int buttonLeft = BaseLibNet2020.MenuTable.InsertCommand(this.buttonList[index]);
                if (index == 0 || leftmost > buttonLeft)
                    leftmost = buttonLeft;
            }

            if (BaseLibNet2020.ControlToken.InsertCommand(this.checkBoxInfo) && this.buttonList != null)
            {
                // When the check box's position plus its width comes within a helper margin of the
                // leftmost button, it is moved down and the button panel and form grow by
                // buttonMore's height, then by further fixed amounts.
                if (BaseLibNet2020.MenuTable.InsertCommand(this.checkBoxInfo) +
                    BaseLibNet2020.ViewDictionary.FreeProject(this.checkBoxInfo) >= leftmost - BaseLibNet2020.PathLayout.InsertCommand(300))
                {
                    // Taken before the check box moves so the panel and form grow by the same
                    // height.
                    int heightOffset = BaseLibNet2020.DockingPaneOptions.InsertCommand(this.buttonMore);

                    BaseLibNet2020.DeploymentStack.InsertCommand(this.checkBoxInfo, BaseLibNet2020.DockingPaneSerializer.InsertCommand(this.checkBoxInfo) +
                        (BaseLibNet2020.PathLayout.InsertCommand(304) + BaseLibNet2020.DockingPaneOptions.InsertCommand(this.buttonMore)));

                    BaseLibNet2020.DiskSite.InsertCommand(this.panelButtons, BaseLibNet2020.DockingPaneOptions.InsertCommand(this.panelButtons) + heightOffset);

                    BaseLibNet2020.DiskSite.FreeProject(this, BaseLibNet2020.DockingPaneOptions.FreeProject(this) + heightOffset);

                    BaseLibNet2020.DeploymentStack.InsertCommand(this.checkBoxInfo, BaseLibNet2020.DockingPaneSerializer.InsertCommand(this.checkBoxInfo));

                    BaseLibNet2020.DiskSite.InsertCommand(this.panelButtons, BaseLibNet2020.DockingPaneOptions.InsertCommand(this.panelButtons) + BaseLibNet2020.PathLayout.InsertCommand(308));

                    BaseLibNet2020.DiskSite.FreeProject(this, BaseLibNet2020.DockingPaneOptions.FreeProject(this) + BaseLibNet2020.PathLayout.InsertCommand(312));
                }

            }

            // Last step after any rearrangement, so it works on the final sizes.
            BaseLibNet2020.PackageManager.InsertCommand(this);
        }
        #endregion
    }


}
