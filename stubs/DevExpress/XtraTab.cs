// Stand-in for the DevExpress tab control (DevExpress.XtraTab): a System.Windows.Forms.TabControl
// whose pages are XtraTabPages, with the settings the project sets.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        public XtraTabPage() { UseVisualStyleBackColor = true; }
    }

    /// <summary>The pages of an XtraTabControl, in tab order.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly TabControl.TabPageCollection pages;

        internal XtraTabPageCollection(TabControl owner) { pages = owner.TabPages; }

        public int Count => pages.Count;

        public XtraTabPage this[int index] => (XtraTabPage)pages[index];

        public XtraTabPage Add(string text)
        {
            var page = new XtraTabPage { Text = text };
            pages.Add(page);
            return page;
        }

        public void Add(XtraTabPage page) => pages.Add(page);

        public IEnumerator<XtraTabPage> GetEnumerator()
        {
            foreach (TabPage page in pages) yield return (XtraTabPage)page;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class XtraTabControl : TabControl
    {
        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }

        public new XtraTabPageCollection TabPages { get; }

        public int SelectedTabPageIndex
        {
            get => SelectedIndex;
            set => SelectedIndex = value;
        }

        /// <summary>
        /// These three settings are only stored here, while DevExpress draws the borders and header
        /// focus by them.
        /// </summary>
        public BorderStyles BorderStyle { get; set; } = BorderStyles.Default;

        public BorderStyles BorderStylePage { get; set; } = BorderStyles.Default;

        public DefaultBoolean ShowHeaderFocus { get; set; } = DefaultBoolean.Default;

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}
