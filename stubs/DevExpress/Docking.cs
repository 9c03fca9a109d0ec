// Stand-in for the DevExpress dock manager (DevExpress.XtraBars.Docking, .Docking2010) and its
// layout events (DevExpress.Utils): the dock panels of a form and their layout saved to and
// restored from XML, written from what DevExpressUti calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;

namespace DevExpress.Utils
{
    /// <summary>Raised before a layout is loaded; clearing Allow keeps the current layout.</summary>
    public class LayoutAllowEventArgs : EventArgs
    {
        public LayoutAllowEventArgs(string previousVersion)
        {
            PreviousVersion = previousVersion;
        }

        public string PreviousVersion { get; }
        public bool Allow { get; set; } = true;
    }

    public delegate void LayoutAllowEventHandler(object sender, LayoutAllowEventArgs e);

    /// <summary>Raised after loading a layout saved under another LayoutVersion.</summary>
    public class LayoutUpgradeEventArgs : EventArgs
    {
        public LayoutUpgradeEventArgs(string previousVersion)
        {
            PreviousVersion = previousVersion;
        }

        public string PreviousVersion { get; }
    }

    public delegate void LayoutUpgradeEventHandler(object sender, LayoutUpgradeEventArgs e);

    /// <summary>
    /// A layout as XML: a Layout element with the version it was saved under and one Item element
    /// of attributes per named part.
    /// </summary>
    internal static class LayoutXml
    {
        internal static void Save(Stream stream, string version, IEnumerable<KeyValuePair<string, Dictionary<string, string>>> items)
        {
            using (XmlWriter w = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true, CloseOutput = false }))
            {
                w.WriteStartElement("Layout");
                w.WriteAttributeString("Version", version ?? string.Empty);
                foreach (var item in items)
                {
                    w.WriteStartElement("Item");
                    w.WriteAttributeString("Name", item.Key);
                    foreach (var a in item.Value) w.WriteAttributeString(a.Key, a.Value);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        /// <summary>
        /// Reads a layout; BeforeLoadLayout may refuse it. Each item is handed to apply by name,
        /// then LayoutUpgrade is raised when the saved version differs from the current one.
        /// </summary>
        internal static void Load(Stream stream, object sender, string version, LayoutAllowEventHandler beforeLoad,
            LayoutUpgradeEventHandler upgrade, Action<string, XmlElement> apply)
        {
            var doc = new XmlDocument();
            doc.Load(stream);
            string saved = doc.DocumentElement.GetAttribute("Version");
            var allow = new LayoutAllowEventArgs(saved);
            beforeLoad?.Invoke(sender, allow);
            if (!allow.Allow) return;
            foreach (XmlElement item in doc.DocumentElement.SelectNodes("Item"))
                apply(item.GetAttribute("Name"), item);
            if (saved != (version ?? string.Empty))
                upgrade?.Invoke(sender, new LayoutUpgradeEventArgs(saved));
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public class DockManagerSerializationOptions
    {
        /// <summary>Whether restoring a layout also restores the panels' captions.</summary>
        public bool RestoreDockPanelsText { get; set; } = true;
    }

    /// <summary>A panel the dock manager keeps in its layout.</summary>
    public class DockPanel : Panel
    {
    }

    /// <summary>Saves and restores the place, size, visibility and caption of the dock panels on its form.</summary>
    public class DockManager : Component
    {
        public DockManager() { }

        public DockManager(IContainer container) { container?.Add(this); }

        /// <summary>The form whose dock panels are managed.</summary>
        public ContainerControl Form { get; set; }

        /// <summary>Version written with a layout; loading one of another version raises LayoutUpgrade.</summary>
        public string LayoutVersion { get; set; } = string.Empty;

        public DockManagerSerializationOptions SerializationOptions { get; } = new DockManagerSerializationOptions();

        public event LayoutAllowEventHandler BeforeLoadLayout;
        public event LayoutUpgradeEventHandler LayoutUpgrade;

        private IEnumerable<DockPanel> Panels(Control parent)
        {
            if (parent == null) yield break;
            foreach (Control c in parent.Controls)
            {
                if (c is DockPanel panel) yield return panel;
                foreach (DockPanel inner in Panels(c)) yield return inner;
            }
        }

        public void SaveLayoutToStream(Stream stream)
        {
            var items = new List<KeyValuePair<string, Dictionary<string, string>>>();
            foreach (DockPanel p in Panels(Form))
                items.Add(new KeyValuePair<string, Dictionary<string, string>>(p.Name, new Dictionary<string, string>
                {
                    ["Dock"] = p.Dock.ToString(),
                    ["Visible"] = XmlConvert.ToString(p.Visible),
                    ["Width"] = XmlConvert.ToString(p.Width),
                    ["Height"] = XmlConvert.ToString(p.Height),
                    ["Text"] = p.Text,
                }));
            LayoutXml.Save(stream, LayoutVersion, items);
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            var panels = new Dictionary<string, DockPanel>();
            foreach (DockPanel p in Panels(Form)) panels[p.Name] = p;
            LayoutXml.Load(stream, this, LayoutVersion, BeforeLoadLayout, LayoutUpgrade, (name, item) =>
            {
                if (!panels.TryGetValue(name, out DockPanel p)) return;
                p.Dock = (DockStyle)Enum.Parse(typeof(DockStyle), item.GetAttribute("Dock"));
                p.Visible = XmlConvert.ToBoolean(item.GetAttribute("Visible"));
                p.Width = XmlConvert.ToInt32(item.GetAttribute("Width"));
                p.Height = XmlConvert.ToInt32(item.GetAttribute("Height"));
                if (SerializationOptions.RestoreDockPanelsText) p.Text = item.GetAttribute("Text");
            });
        }

        public void SaveLayoutToXml(string xmlFile)
        {
            using (FileStream stream = File.Create(xmlFile)) SaveLayoutToStream(stream);
        }

        public void RestoreLayoutFromXml(string xmlFile)
        {
            using (FileStream stream = File.OpenRead(xmlFile)) RestoreLayoutFromStream(stream);
        }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    /// <summary>Document manager of a form (the namespace is only imported).</summary>
    public class DocumentManager : Component
    {
    }
}
