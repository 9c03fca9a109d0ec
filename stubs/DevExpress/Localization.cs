// Stand-in for the DevExpress localizers (XtraEditors.Controls.Localizer, XtraGrid.Localization,
// XtraNavBar, XtraBars.Localization), the bar customization control (XtraBars.Customization) and
// DevExpress.XtraSplashScreen, written from what BaseLibNet2020 derives from them. The stand-in
// carries no texts of its own: a localizer's default text for an id is the id's name.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// An empty enum in this stub, whereas DevExpress defines one member for each text the editors
    /// show, so code here can name no id and no call can pass a real one.
    /// </summary>
    public enum StringId { }

    /// <summary>Texts of the editors; derive and override GetLocalizedString to translate them.</summary>
    public class Localizer
    {
        /// <summary>
        /// The DevExpress Localizer returns its built-in English text for the id here, not the id's
        /// name.
        /// </summary>
        public virtual string GetLocalizedString(StringId id) => id.ToString();
    }
}

namespace DevExpress.XtraGrid.Localization
{
    /// <summary>
    /// Empty here as well, unlike the DevExpress enum, which lists the grid's texts.
    /// </summary>
    public enum GridStringId { }

    public class GridLocalizer
    {
        public virtual string GetLocalizedString(GridStringId id) => id.ToString();
    }
}

namespace DevExpress.XtraNavBar
{
    public enum NavBarStringId { }

    public class NavBarLocalizer
    {
        public virtual string GetLocalizedString(NavBarStringId id) => id.ToString();
    }
}

namespace DevExpress.XtraBars.Localization
{
    using DevExpress.XtraBars.Customization;

    public enum BarString { }

    /// <summary>Texts of the bars, and the control the customization dialog shows.</summary>
    public class BarLocalizer
    {
        public virtual string GetLocalizedString(BarString id) => id.ToString();

        /// <summary>
        /// This stub's CustomizationControl only builds and arranges the dialog's child controls
        /// and wires no bar behaviour.
        /// </summary>
        protected virtual CustomizationControl CreateCustomizationControl() => new CustomizationControl();
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A list box with an Appearance; BeginInit/EndInit hold its repaint.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl()
        {
            Appearance.Changed += (s, e) =>
            {
                if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor;
                if (Appearance.Options.UseForeColor) ForeColor = Appearance.ForeColor;
                if (Appearance.Options.UseFont) Font = Appearance.Font;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public void BeginInit() => BeginUpdate();

        public void EndInit() => EndUpdate();
    }

    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public void BeginInit() => BeginUpdate();

        public void EndInit() => EndUpdate();
    }
}

namespace DevExpress.XtraBars.Customization
{
    /// <summary>
    /// The bar customization dialog's content: toolbars, commands and options tabs, with the
    /// controls a derived dialog repositions and captions.
    /// </summary>
    public class CustomizationControl : XtraUserControl
    {
        protected XtraTabControl tabControl = new XtraTabControl();
        protected XtraTabPage tpToolbars = new XtraTabPage(), tpCommands = new XtraTabPage(), tpOptions = new XtraTabPage();
        protected CheckedListBoxControl toolBarsList = new CheckedListBoxControl();
        protected ListBoxControl lbCommands = new ListBoxControl(), lbCategories = new ListBoxControl();
        protected CheckEdit cbOptionsShowFullMenus = new CheckEdit(), cbOptions_showFullMenusAfterDelay = new CheckEdit(),
            cbOptions_showTips = new CheckEdit(), cbOptions_ShowShortcutInTips = new CheckEdit(), cbOptions_largeIcons = new CheckEdit();
        protected ComboBoxEdit cbOptions_MenuAnimation = new ComboBoxEdit();
        protected TextEdit tbNBDlgName = new TextEdit();
        protected SimpleButton btClose = new SimpleButton(), btNewBar = new SimpleButton(), btDeleteBar = new SimpleButton(),
            btResetBar = new SimpleButton(), btRenameBar = new SimpleButton(), btOptions_Reset = new SimpleButton(),
            btNBDlgOk = new SimpleButton(), btNBDlgCancel = new SimpleButton();
        protected LabelControl lbDescription = new LabelControl(), lbDescCaption = new LabelControl(), lbOptions_Other = new LabelControl(),
            lbOptions_PCaption = new LabelControl(), lbCategoriesCaption = new LabelControl(), lbCommandsCaption = new LabelControl(),
            lbToolbarCaption = new LabelControl(), lbDivider3 = new LabelControl(), lbNBDlgCaption = new LabelControl(),
            lbOptions_MenuAnimation = new LabelControl();
        protected PanelControl pnlNBDlg = new PanelControl();

        public CustomizationControl()
        {
            Size = new Size(400, 360);
            tabControl.Dock = DockStyle.Fill;
            tabControl.TabPages.Add(tpToolbars);
            tabControl.TabPages.Add(tpCommands);
            tabControl.TabPages.Add(tpOptions);
            pnlNBDlg.Controls.AddRange(new Control[] { lbNBDlgCaption, tbNBDlgName, btNBDlgOk, btNBDlgCancel });
            tpToolbars.Controls.AddRange(new Control[] { lbToolbarCaption, toolBarsList, btNewBar, btRenameBar, btDeleteBar, btResetBar, pnlNBDlg });
            tpCommands.Controls.AddRange(new Control[] { lbCategoriesCaption, lbCategories, lbCommandsCaption, lbCommands, lbDescCaption, lbDescription });
            tpOptions.Controls.AddRange(new Control[] { lbOptions_PCaption, cbOptionsShowFullMenus, cbOptions_showFullMenusAfterDelay, btOptions_Reset,
                lbOptions_Other, cbOptions_largeIcons, cbOptions_showTips, cbOptions_ShowShortcutInTips, lbDivider3, lbOptions_MenuAnimation, cbOptions_MenuAnimation });
            btClose.Dock = DockStyle.Bottom;
            Controls.Add(tabControl);
            Controls.Add(btClose);
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows splash and wait forms (the namespace is only imported).</summary>
    public class SplashScreenManager : Component
    {
    }
}
