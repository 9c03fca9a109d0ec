/*
 * Supplies the bar manager's localizer, which maps bar string ids to text by their offset from a
 * base id and builds its customization window as a FormEditor. FormEditor's setup routine assigns
 * text, sizes and positions to the dialog's controls. That work is framed by two passes over the
 * same eleven controls in the same order, one before and one after the settings.
 */
using TeltaZo.Forms;

namespace BaseLibNet2020
{
    #region DiskOptions
    class DiskOptions : DevExpress.XtraBars.Localization.BarLocalizer
    {
        public DiskOptions() : base() { }

        /// <summary>
        /// Overrides the factory so that the bar customization window is this file's FormEditor
        /// instead of the base control.
        /// </summary>
        protected override DevExpress.XtraBars.Customization.CustomizationControl CreateCustomizationControl()
        {
            return new FormEditor();
        }

        public override string GetLocalizedString(DevExpress.XtraBars.Localization.BarString id)
        {
            // Subtracting the base value turns ids into small offsets: an id equal to the base
            // plus 5 selects case 5. Offsets 1 and 6, and any result below 0 or above 18, fall to
            // the empty-string default.
            switch ((int)id - PathLayout.InsertCommand(11052))
            {
                case 0: return SolutionCollection.InsertCommand(8827);
                case 5: return SolutionCollection.InsertCommand(8882);
                case 12: return SolutionCollection.InsertCommand(8913);
                case 16: return SolutionCollection.InsertCommand(8948);
                case 14: return SolutionCollection.InsertCommand(8971);
                case 18: return SolutionCollection.InsertCommand(8986);
                case 15: return SolutionCollection.InsertCommand(9001);
                case 13: return SolutionCollection.InsertCommand(9024);
                case 17: return SolutionCollection.InsertCommand(9051);
                case 9: return SolutionCollection.InsertCommand(9074);
                case 10: return SolutionCollection.InsertCommand(9129);
                case 11: return SolutionCollection.InsertCommand(9166);
                case 2: return SolutionCollection.InsertCommand(9227);
                case 3: return SolutionCollection.InsertCommand(9361);
                case 4: return SolutionCollection.InsertCommand(9424);
                case 7: return SolutionCollection.InsertCommand(9489);
                case 8: return SolutionCollection.InsertCommand(9785);
                default: return "";
            }
        }
    }
    #endregion

    #region FormEditor
    class FormEditor : DevExpress.XtraBars.Customization.CustomizationControl
    {
        #region constructors

        public FormEditor() : base()
        {
            InitializeComponent();
        }
        #endregion

        private System.ComponentModel.IContainer components;

        #region dispose
        /// <summary>
        /// Passes components to the helper only on an explicit dispose and only when the field is
        /// set, and then lets the base dispose run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null) PackageStack.InsertCommand(components);
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            PathScope.InsertCommand(this.toolBarsList);
            PathScope.InsertCommand(this.lbCommands);
            PathScope.InsertCommand(this.lbCategories);
            PathScope.InsertCommand(OutlineEditor.InsertCommand(this.cbOptionsShowFullMenus));
            PathScope.InsertCommand(OutlineEditor.InsertCommand(this.cbOptions_showFullMenusAfterDelay));
            PathScope.InsertCommand(OutlineEditor.InsertCommand(this.cbOptions_showTips));
            PathScope.InsertCommand(OutlineEditor.InsertCommand(this.cbOptions_ShowShortcutInTips));
            PathScope.InsertCommand(this.tabControl);
            PathScope.InsertCommand(AddinTree.FreeProject(this.tbNBDlgName));
            PathScope.InsertCommand(OutlineEditor.InsertCommand(this.cbOptions_largeIcons));
            PathScope.InsertCommand(OptionsProvider.InsertCommand(this.cbOptions_MenuAnimation));

            // 
            // btClose
            // 
            NetworkLayout.InsertCommand(this.btClose, new System.Drawing.Point(PathLayout.InsertCommand(11056), PathLayout.InsertCommand(11060)));
            PackageSerializer.FreeProject(this.btClose, SolutionCollection.InsertCommand(9842));
            PathInfo.InsertCommand(this.btClose, SolutionCollection.InsertCommand(9857));
            // 
            // tpOptions
            // 
            PackageSerializer.FreeProject(this.tpOptions, SolutionCollection.InsertCommand(9870));
            DirectorySet.InsertCommand(this.tpOptions, new System.Drawing.Size(PathLayout.InsertCommand(11064), PathLayout.InsertCommand(11068)));
            PathInfo.InsertCommand(this.tpOptions, SolutionCollection.InsertCommand(9889));
            // 
            // tpCommands
            // 
            PackageSerializer.FreeProject(this.tpCommands, SolutionCollection.InsertCommand(9906));
            DirectorySet.InsertCommand(this.tpCommands, new System.Drawing.Size(PathLayout.InsertCommand(11072), PathLayout.InsertCommand(11076)));
            PathInfo.InsertCommand(this.tpCommands, SolutionCollection.InsertCommand(9927));
            // 
            // tpToolbars
            // 
            PackageSerializer.FreeProject(this.tpToolbars, SolutionCollection.InsertCommand(9944));
            DirectorySet.InsertCommand(this.tpToolbars, new System.Drawing.Size(PathLayout.InsertCommand(11080), PathLayout.InsertCommand(11084)));
            PathInfo.InsertCommand(this.tpToolbars, SolutionCollection.InsertCommand(9965));
            // 
            // toolBarsList
            // 
            PackageSerializer.FreeProject(this.toolBarsList, SolutionCollection.InsertCommand(10010));
            // 
            // btNewBar
            // 
            PackageSerializer.FreeProject(this.btNewBar, SolutionCollection.InsertCommand(10035));
            PathInfo.InsertCommand(this.btNewBar, SolutionCollection.InsertCommand(10052));
            // 
            // btDeleteBar
            // 
            PackageSerializer.FreeProject(this.btDeleteBar, SolutionCollection.InsertCommand(10071));
            PathInfo.InsertCommand(this.btDeleteBar, SolutionCollection.InsertCommand(10094));
            // 
            // lbDescription
            // 
            PackageSerializer.FreeProject(this.lbDescription, SolutionCollection.InsertCommand(10111));
            ImageHelper.FreeProject(this.lbDescription, new System.Drawing.Size(PathLayout.InsertCommand(11088), PathLayout.InsertCommand(11092)));
            //
            // lbCommands
            // 
            ServerStream.InsertCommand(ViewService.InsertCommand(this.lbCommands), MemoryStack.InsertCommand());
            SelectionDictionary.InsertCommand(LineFactory.InsertCommand(ViewService.InsertCommand(this.lbCommands)), PathLayout.InsertCommand(11096) != 0);
            PackageSerializer.FreeProject(this.lbCommands, SolutionCollection.InsertCommand(10138));
            // 
            // lbCategories
            // 
            PackageSerializer.FreeProject(this.lbCategories, SolutionCollection.InsertCommand(10159));
            // 
            // cbOptionsShowFullMenus
            // 
            PackageSerializer.FreeProject(this.cbOptionsShowFullMenus, SolutionCollection.InsertCommand(10184));
            ActivatorSite.InsertCommand(OutlineEditor.InsertCommand(this.cbOptionsShowFullMenus), SolutionCollection.InsertCommand(10229));
            // 
            // cbOptions_showFullMenusAfterDelay
            // 
            PackageSerializer.FreeProject(this.cbOptions_showFullMenusAfterDelay, SolutionCollection.InsertCommand(10286));
            ActivatorSite.InsertCommand(OutlineEditor.InsertCommand(this.cbOptions_showFullMenusAfterDelay), SolutionCollection.InsertCommand(10353));
            ImageHelper.FreeProject(this.cbOptions_showFullMenusAfterDelay, new System.Drawing.Size(PathLayout.InsertCommand(11100), PathLayout.InsertCommand(11104)));
            // 
            // btOptions_Reset
            // 
            PackageSerializer.FreeProject(this.btOptions_Reset, SolutionCollection.InsertCommand(10436));
            ImageHelper.FreeProject(this.btOptions_Reset, new System.Drawing.Size(PathLayout.InsertCommand(11108), PathLayout.InsertCommand(11112)));
            PathInfo.InsertCommand(this.btOptions_Reset, SolutionCollection.InsertCommand(10467));
            // 
            // cbOptions_showTips
            // 
            PackageSerializer.FreeProject(this.cbOptions_showTips, SolutionCollection.InsertCommand(10592));
            ActivatorSite.InsertCommand(OutlineEditor.InsertCommand(this.cbOptions_showTips), SolutionCollection.InsertCommand(10629));
            // 
            // cbOptions_ShowShortcutInTips
            // 
            PackageSerializer.FreeProject(this.cbOptions_ShowShortcutInTips, SolutionCollection.InsertCommand(10684));
            ActivatorSite.InsertCommand(OutlineEditor.InsertCommand(this.cbOptions_ShowShortcutInTips), SolutionCollection.InsertCommand(10741));
            ImageHelper.FreeProject(this.cbOptions_ShowShortcutInTips, new System.Drawing.Size(PathLayout.InsertCommand(11116), PathLayout.InsertCommand(11120)));
            // 
            // lbDescCaption
            // 
            PackageSerializer.FreeProject(this.lbDescCaption, SolutionCollection.InsertCommand(10854));
            ImageHelper.FreeProject(this.lbDescCaption, new System.Drawing.Size(PathLayout.InsertCommand(11124), PathLayout.InsertCommand(11128)));
            PathInfo.InsertCommand(this.lbDescCaption, SolutionCollection.InsertCommand(10881));
            // 
            // lbOptions_Other
            // 
            PackageSerializer.FreeProject(this.lbOptions_Other, SolutionCollection.InsertCommand(10904));
            PathInfo.InsertCommand(this.lbOptions_Other, SolutionCollection.InsertCommand(10935));
            // 
            // lbOptions_PCaption
            // 
            PackageSerializer.FreeProject(this.lbOptions_PCaption, SolutionCollection.InsertCommand(10946));
            ImageHelper.FreeProject(this.lbOptions_PCaption, new System.Drawing.Size(PathLayout.InsertCommand(11132), PathLayout.InsertCommand(11136)));
            PathInfo.InsertCommand(this.lbOptions_PCaption, SolutionCollection.InsertCommand(10983));
            // 
            // tabControl
            // 
            PackageSerializer.FreeProject(this.tabControl, SolutionCollection.InsertCommand(11070));
            // 
            // lbCategoriesCaption
            // 
            NetworkLayout.InsertCommand(this.lbCategoriesCaption, new System.Drawing.Point(PathLayout.InsertCommand(11140), PathLayout.InsertCommand(11144)));
            PackageSerializer.FreeProject(this.lbCategoriesCaption, SolutionCollection.InsertCommand(11091));
            PathInfo.InsertCommand(this.lbCategoriesCaption, SolutionCollection.InsertCommand(11130));
            // 
            // lbCommandsCaption
            // 
            NetworkLayout.InsertCommand(this.lbCommandsCaption, new System.Drawing.Point(PathLayout.InsertCommand(11148), PathLayout.InsertCommand(11152)));
            PackageSerializer.FreeProject(this.lbCommandsCaption, SolutionCollection.InsertCommand(11153));
            PathInfo.InsertCommand(this.lbCommandsCaption, SolutionCollection.InsertCommand(11188));
            // 
            // lbToolbarCaption
            // 
            PackageSerializer.FreeProject(this.lbToolbarCaption, SolutionCollection.InsertCommand(11207));
            PathInfo.InsertCommand(this.lbToolbarCaption, SolutionCollection.InsertCommand(11240));
            ImageHelper.FreeProject(this.lbToolbarCaption, new System.Drawing.Size(PathLayout.InsertCommand(11156), PathLayout.InsertCommand(11160)));
            // 
            // lbDivider3
            // 
            NetworkLayout.InsertCommand(this.lbDivider3, new System.Drawing.Point(PathLayout.InsertCommand(11164), PathLayout.InsertCommand(11168)));
            PackageSerializer.FreeProject(this.lbDivider3, SolutionCollection.InsertCommand(11287));
            ImageHelper.FreeProject(this.lbDivider3, new System.Drawing.Size(PathLayout.InsertCommand(11172), PathLayout.InsertCommand(11176)));
            // 
            // btResetBar
            // 
            PackageSerializer.FreeProject(this.btResetBar, SolutionCollection.InsertCommand(11308));
            PathInfo.InsertCommand(this.btResetBar, SolutionCollection.InsertCommand(11329));
            // 
            // lbNBDlgCaption
            // 
            PackageSerializer.FreeProject(this.lbNBDlgCaption, SolutionCollection.InsertCommand(11356));
            // 
            // tbNBDlgName
            // 
            PackageSerializer.FreeProject(this.tbNBDlgName, SolutionCollection.InsertCommand(11385));
            // 
            // btNBDlgCancel
            // 
            PackageSerializer.FreeProject(this.btNBDlgCancel, SolutionCollection.InsertCommand(11408));
            // 
            // btNBDlgOk
            // 
            PackageSerializer.FreeProject(this.btNBDlgOk, SolutionCollection.InsertCommand(11435));
            // 
            // pnlNBDlg
            // 
            PackageSerializer.FreeProject(this.pnlNBDlg, SolutionCollection.InsertCommand(11454));
            // 
            // btRenameBar
            // 
            PackageSerializer.FreeProject(this.btRenameBar, SolutionCollection.InsertCommand(11471));
            PathInfo.InsertCommand(this.btRenameBar, SolutionCollection.InsertCommand(11494));
            // 
            // cbOptions_largeIcons
            // 
            PackageSerializer.FreeProject(this.cbOptions_largeIcons, SolutionCollection.InsertCommand(11519));
            ActivatorSite.InsertCommand(OutlineEditor.InsertCommand(this.cbOptions_largeIcons), SolutionCollection.InsertCommand(11560));
            // 
            // lbOptions_MenuAnimation
            // 
            PackageSerializer.FreeProject(this.lbOptions_MenuAnimation, SolutionCollection.InsertCommand(11587));
            ImageHelper.FreeProject(this.lbOptions_MenuAnimation, new System.Drawing.Size(PathLayout.InsertCommand(11180), PathLayout.InsertCommand(11184)));
            PathInfo.InsertCommand(this.lbOptions_MenuAnimation, SolutionCollection.InsertCommand(11634));
            // 
            // cbOptions_MenuAnimation
            // 
            NetworkLayout.InsertCommand(this.cbOptions_MenuAnimation, new System.Drawing.Point(PathLayout.InsertCommand(11188), PathLayout.InsertCommand(11192)));
            PackageSerializer.FreeProject(this.cbOptions_MenuAnimation, SolutionCollection.InsertCommand(11669));
            ImageHelper.FreeProject(this.cbOptions_MenuAnimation, new System.Drawing.Size(PathLayout.InsertCommand(11196), PathLayout.InsertCommand(11200)));
            // 
            // FormEditor
            // 
            PackageSerializer.InsertCommand(this, SolutionCollection.InsertCommand(11716));
            DriveSettings.InsertCommand(this.toolBarsList);
            DriveSettings.InsertCommand(this.lbCommands);
            DriveSettings.InsertCommand(this.lbCategories);
            DriveSettings.InsertCommand(OutlineEditor.InsertCommand(this.cbOptionsShowFullMenus));
            DriveSettings.InsertCommand(OutlineEditor.InsertCommand(this.cbOptions_showFullMenusAfterDelay));
            DriveSettings.InsertCommand(OutlineEditor.InsertCommand(this.cbOptions_showTips));
            DriveSettings.InsertCommand(OutlineEditor.InsertCommand(this.cbOptions_ShowShortcutInTips));
            DriveSettings.InsertCommand(this.tabControl);
            DriveSettings.InsertCommand(AddinTree.FreeProject(this.tbNBDlgName));
            DriveSettings.InsertCommand(OutlineEditor.InsertCommand(this.cbOptions_largeIcons));
            DriveSettings.InsertCommand(OptionsProvider.InsertCommand(this.cbOptions_MenuAnimation));
        }
        #endregion
    }
    #endregion
}
