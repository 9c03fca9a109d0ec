/*
 * Builds a menu from an ordered list of elements (items and separators) and shows it as a Windows
 * Forms context menu. An item can also append its own text to a shared StringBuilder. Show walks
 * Items twice. The first pass raises a counter to the largest value a per-item lookup returns. The
 * second gives the next counter value to each item whose lookup returns 0, builds a menu entry for
 * each item and one for each separator, then shows the menu at the pointer. ToHtml shares a ref
 * flag that the caller carries from one item to the next.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace TeltaZo
{
    public class ContextMenu
    {
        public abstract class ContextMenuElement
        {
             


            public ContextMenuElement()
            {
                // Elements start visible, so an element stays visible until its caller sets this
                // to false.
                this.visible = true;
            }

            public bool Visible
            {
                get { return this.visible; }
                set { this.visible = value; }
            }

            private bool visible;

            
            /// <summary>
            /// The base body appends nothing, and ContextMenuSeparator does not override it, so
            /// separators add no text through this path.
            /// </summary>
            internal virtual void ToHtml(StringBuilder sb, ref bool first)
            {
            }
        }

        public class ContextMenuItem : ContextMenuElement
        {
            public ContextMenuItem()
            {
                // Items start enabled; the two-argument constructor chains here, so it enables its
                // items as well.
                this.enabled = true;
            }

            public ContextMenuItem(string Text, string OnClientClick)
                : this()
            {
                this.text = Text;
                this.onClientClick = OnClientClick;
            }

            public int ItemId
            {
                get { return this.itemId; }
                set { this.itemId = value; }
            }

            public string Text
            {
                get { return this.text; }
                set { this.text = value; }
            }

            public bool Enabled
            {
                get { return this.enabled; }
                set { this.enabled = value; }
            }

            public string OnClientClick
            {
                get { return this.onClientClick; }
                set { this.onClientClick = value; }
            }

            private bool enabled;
            private string text;
            private int itemId;
            private string onClientClick;

            /// <summary>
            /// Fills a string array slot by slot and appends the pieces to sb in one call, then
            /// overwrites first whatever its incoming value was, so the next item rendered with the
            /// same flag sees the new value.
            /// </summary>
            internal override void ToHtml(StringBuilder sb, ref bool first)
            {
                // noClick leaves one slot empty below; it comes from two checks on values read
                // from this item.
                bool noClick = (!BaseLibNet2020.DatabaseTable.InsertCommand(this)
                    ? BaseLibNet2020.PathLayout.InsertCommand(13788)
                    : ((BaseLibNet2020.CommandToken.InsertCommand(BaseLibNet2020.Line.InsertCommand(this)) ? 1 : 0) == BaseLibNet2020.PathLayout.InsertCommand(13784) ? 1 : 0)) != 0;

                // The click script is empty when the check on the item's value passes; otherwise
                // it wraps that value between two fixed parts.
                string clickScript = BaseLibNet2020.CommandToken.InsertCommand(BaseLibNet2020.Line.InsertCommand(this))
                    ? string.Empty
                    : BaseLibNet2020.ViewConverter.InsertCommand(BaseLibNet2020.SolutionCollection.InsertCommand(17806), BaseLibNet2020.AssemblyContext.InsertCommand(BaseLibNet2020.Line.InsertCommand(this)), BaseLibNet2020.SolutionCollection.InsertCommand(1556));

                string[] format = BaseLibNet2020.PageSerializer.InsertCommand(BaseLibNet2020.PathLayout.InsertCommand(13792));
                format[BaseLibNet2020.PathLayout.InsertCommand(13796)] = BaseLibNet2020.SolutionCollection.InsertCommand(17839);
                // This slot is filled only while first is set, so the element rendered with the
                // flag set gets text that later ones do not.
                format[BaseLibNet2020.PathLayout.InsertCommand(13800)] = first ? BaseLibNet2020.SolutionCollection.InsertCommand(17862) : string.Empty;
                format[BaseLibNet2020.PathLayout.InsertCommand(13804)] = noClick ? "" : BaseLibNet2020.SolutionCollection.InsertCommand(17883);
                format[BaseLibNet2020.PathLayout.InsertCommand(13808)] = BaseLibNet2020.SolutionCollection.InsertCommand(17902);

                // The number read from the item goes by ref into the call that formats it.
                int id = BaseLibNet2020.RegistryEditor.FreeProject(this);
                format[BaseLibNet2020.PathLayout.InsertCommand(13812)] = BaseLibNet2020.AspectType.InsertCommand(ref id);
                format[BaseLibNet2020.PathLayout.InsertCommand(13816)] = BaseLibNet2020.SolutionCollection.InsertCommand(17929);
                format[BaseLibNet2020.PathLayout.InsertCommand(13820)] = clickScript;
                format[BaseLibNet2020.PathLayout.InsertCommand(13824)] = BaseLibNet2020.SolutionCollection.InsertCommand(1304);
                format[BaseLibNet2020.PathLayout.InsertCommand(13828)] = BaseLibNet2020.AssistantDesigner.FreeProject(this);
                format[BaseLibNet2020.PathLayout.InsertCommand(13832)] = BaseLibNet2020.SolutionCollection.InsertCommand(17982);

                BaseLibNet2020.XmlFileStream.InsertCommand(sb, BaseLibNet2020.AssistantTable.InsertCommand(format));

                first = BaseLibNet2020.PathLayout.InsertCommand(13836) != 0;
            }
        }

        public class ContextMenuSeparator : ContextMenuElement
        {

        }

        /// <summary>
        /// Show reads this list in order, so list order is menu order; an element that is neither
        /// an item nor a separator adds nothing to the menu.
        /// </summary>
        public List<ContextMenuElement> Items = new List<ContextMenuElement>();

        public void Show()
        {
            System.Windows.Forms.ContextMenu cm = BaseLibNet2020.BuilderDictionary.InsertCommand();

            // The counter starts from a base value before it is raised to the largest per-item
            // value.
            int newId = BaseLibNet2020.PathLayout.InsertCommand(9120);

            foreach (ContextMenuElement b in this.Items)
            {
                if (b is ContextMenuItem)
                {
                    ContextMenuItem m = (ContextMenuItem)b;

                    if (newId < BaseLibNet2020.RegistryEditor.InsertCommand(m))
                        newId = BaseLibNet2020.RegistryEditor.InsertCommand(m);
                }
            }

            foreach (ContextMenuElement cme in this.Items)
            {
                if (cme is ContextMenuItem)
                {
                    ContextMenuItem m = (ContextMenuItem)cme;

                    // The assignment inside the argument updates newId, so numbers do not repeat.
                    // For example, with a largest value of 5 and a step of 1, two such items get 6
                    // and 7.
                    if (BaseLibNet2020.RegistryEditor.InsertCommand(m) == 0)
                        BaseLibNet2020.OutlineSettings.InsertCommand(m, newId = newId + BaseLibNet2020.PathLayout.InsertCommand(9124));

                    // Each item gets a new MenuItem, set from two values read from the item, and
                    // added to the menu's collection.
                    MenuItem mi = BaseLibNet2020.CommandTable.InsertCommand();

                    BaseLibNet2020.ClientEditor.InsertCommand(mi, BaseLibNet2020.AssistantDesigner.InsertCommand(m));
                    BaseLibNet2020.ActivityDesigner.InsertCommand(mi, BaseLibNet2020.RegistryEditor.InsertCommand(m));

                    BaseLibNet2020.CommandStream.InsertCommand(BaseLibNet2020.LineSet.InsertCommand(cm), mi);
                }
                else if (cme is ContextMenuSeparator)
                {
                    // A separator becomes an entry built from a fixed string in the same
                    // collection, so it keeps its place among the items.
                    BaseLibNet2020.CommandTree.InsertCommand(BaseLibNet2020.LineSet.InsertCommand(cm), BaseLibNet2020.SolutionCollection.InsertCommand(1320));
                }
            }

            // The built menu is shown at the mouse pointer over the active form, and released once
            // it closes.
            Form owner = Form.ActiveForm;
            // Show needs an active form, because the pointer position is converted into that
            // form's client coordinates.
            cm.Show(owner, owner.PointToClient(Control.MousePosition));
            cm.Dispose();
        }
    }
}
