// Stand-in for the DevExpress ribbon (DevExpress.XtraBars.Ribbon): pages of groups of item links
// and the ribbon form, written from what the project calls.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroup : Component
    {
        public RibbonPageGroup() { }

        public RibbonPageGroup(string text) { Text = text; }

        public string Text { get; set; } = string.Empty;

        public bool Visible { get; set; } = true;

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
    }

    public class RibbonPage : Component
    {
        public RibbonPage() { }

        public RibbonPage(string text) { Text = text; }

        public string Text { get; set; } = string.Empty;

        public bool Visible { get; set; } = true;

        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
    }

    /// <summary>The ribbon of a form: its pages.</summary>
    public class RibbonControl : Control
    {
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
    }

    public class RibbonForm : XtraForm
    {
    }
}
