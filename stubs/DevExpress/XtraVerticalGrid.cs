// Stand-in for the DevExpress property grid (DevExpress.XtraVerticalGrid, .Rows): the
// System.Windows.Forms PropertyGrid, whose layout (sort order, panels shown, rows expanded) is
// saved to and restored from XML, written from what DevExpressUti calls.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;

namespace DevExpress.XtraVerticalGrid
{
    public class PropertyGridControl : PropertyGrid
    {
        private const string GridEntry = "";

        /// <summary>Version written with a layout, handed to BeforeLoadLayout when one is loaded.</summary>
        public string LayoutVersion { get; set; } = string.Empty;

        public event LayoutAllowEventHandler BeforeLoadLayout;

        /// <summary>Every row that can expand, by the path of labels leading to it.</summary>
        private Dictionary<string, GridItem> ExpandableRows()
        {
            var rows = new Dictionary<string, GridItem>();
            GridItem root = SelectedGridItem;
            while (root?.Parent != null) root = root.Parent;
            if (root != null) Collect(root.GridItems, string.Empty, rows);
            return rows;
        }

        private static void Collect(GridItemCollection items, string path, Dictionary<string, GridItem> rows)
        {
            foreach (GridItem item in items)
            {
                string itemPath = path + "/" + item.Label;
                if (item.Expandable) rows[itemPath] = item;
                Collect(item.GridItems, itemPath, rows);
            }
        }

        public void SaveLayoutToStream(Stream stream)
        {
            var items = new List<KeyValuePair<string, Dictionary<string, string>>>
            {
                new KeyValuePair<string, Dictionary<string, string>>(GridEntry, new Dictionary<string, string>
                {
                    ["PropertySort"] = PropertySort.ToString(),
                    ["HelpVisible"] = XmlConvert.ToString(HelpVisible),
                    ["ToolbarVisible"] = XmlConvert.ToString(ToolbarVisible),
                }),
            };
            foreach (var row in ExpandableRows())
                items.Add(new KeyValuePair<string, Dictionary<string, string>>(row.Key, new Dictionary<string, string> { ["Expanded"] = XmlConvert.ToString(row.Value.Expanded) }));
            LayoutXml.Save(stream, LayoutVersion, items);
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            Dictionary<string, GridItem> rows = ExpandableRows();
            LayoutXml.Load(stream, this, LayoutVersion, BeforeLoadLayout, null, (name, item) =>
            {
                if (name == GridEntry)
                {
                    PropertySort = (PropertySort)System.Enum.Parse(typeof(PropertySort), item.GetAttribute("PropertySort"));
                    HelpVisible = XmlConvert.ToBoolean(item.GetAttribute("HelpVisible"));
                    ToolbarVisible = XmlConvert.ToBoolean(item.GetAttribute("ToolbarVisible"));
                }
                else if (rows.TryGetValue(name, out GridItem row))
                    row.Expanded = XmlConvert.ToBoolean(item.GetAttribute("Expanded"));
            });
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>A row of a vertical grid (the namespace is only imported).</summary>
    public class BaseRow
    {
    }
}
