// Stand-in for the DevExpress bar manager and popup menus (DevExpress.XtraBars): a popup menu is
// shown as a ContextMenuStrip of its links; clicking one raises the item's ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }

        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>Owns the bar items of a form.</summary>
    public class BarManager : Component
    {
        /// <summary>The form the menus belong to.</summary>
        public Control Form { get; set; }
    }

    public class BarItem : Component
    {
        public string Caption { get; set; } = string.Empty;

        public object Tag { get; set; }

        public event ItemClickEventHandler ItemClick;

        internal void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));
    }

    public class BarButtonItem : BarItem
    {
    }

    /// <summary>An item placed in a menu or group; its Caption defaults to the item's.</summary>
    public class BarItemLink
    {
        private string caption;

        internal BarItemLink(BarItem item) { Item = item; }

        public BarItem Item { get; }

        public string Caption
        {
            get => caption ?? Item.Caption;
            set => caption = value;
        }
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();

        public BarItemLink Add(BarItem item)
        {
            var link = new BarItemLink(item);
            links.Add(link);
            return link;
        }

        public IEnumerator<BarItemLink> GetEnumerator() => links.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => links.GetEnumerator();
    }

    /// <summary>Menu of item links shown at a screen point.</summary>
    public class PopupMenu : Component
    {
        private ContextMenuStrip strip;

        public BarManager Manager { get; set; }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public event EventHandler CloseUp;

        /// <summary>Shows the links at a screen point.</summary>
        public void ShowPopup(Point point)
        {
            strip?.Dispose();
            strip = new ContextMenuStrip();
            foreach (BarItemLink link in ItemLinks)
            {
                BarItem item = link.Item;
                var menuItem = new ToolStripMenuItem(link.Caption);
                menuItem.Click += (s, e) => item.PerformClick();
                strip.Items.Add(menuItem);
            }
            strip.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            strip.Show(point);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) strip?.Dispose();
            base.Dispose(disposing);
        }
    }
}
