using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTab;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;

namespace TeltaZo
{
	public partial class AutoFieldsControl : PanelControl, ISupportInitialize
	{
        private int blockCount
        {
            get
            {
                int num = BaseLibNet2020.PathLayout.InsertCommand(3568);
                Size size = BaseLibNet2020.DomainFactory.FreeProject(this);
                int num2 = BaseLibNet2020.ConnectionConverter.InsertCommand(num, (BaseLibNet2020.StreamFactory.InsertCommand(ref size) + BaseLibNet2020.PathLayout.InsertCommand(3572)) / BaseLibNet2020.OptionsStack.InsertCommand(this));
                if (BaseLibNet2020.PackageLoader.InsertCommand(this) > BaseLibNet2020.PathLayout.InsertCommand(3576))
                    return BaseLibNet2020.FileSettings.InsertCommand(num2, BaseLibNet2020.PackageLoader.InsertCommand(this));
                return num2;
            }
        }
        /// <summary>
        /// Shared placeholder category used for fields that have no category of their own.
        /// </summary>
        private static readonly AutoFieldsControl.ClassDefinitionAttribute defaultClass = new AutoFieldsControl.ClassDefinitionAttribute(null, null, 0, true, 0, false, false, true, false, 0) { label = "[Non assegnato]" };
        private static int defaultModifiedTime = BaseLibNet2020.PathLayout.InsertCommand(5896);
        private static System.Reflection.BindingFlags memberFlags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public;
        private List<AutoFieldsControl.ProjectQueue> entries = new List<AutoFieldsControl.ProjectQueue>();
        private object boundObject;
        private Dictionary<object, double> unitFactors;
        private Dictionary<string, AutoFieldsControl.DataDefinitionAttribute> fieldDefinitions;
        private Dictionary<string, AutoFieldsControl.ClassDefinitionAttribute> classDefinitions;
        private Dictionary<string, AutoFieldsControl.ActivityProvider> tabsByName = new Dictionary<string, AutoFieldsControl.ActivityProvider>();
        private HashSet<string> captionDisposed = new HashSet<string>();
        private HashSet<Regex> rejectPatterns = new HashSet<Regex>();
        private string namePrefix;
        private bool building = false;
        private bool ignoreMainClass = false;
        private List<Control> initialControls = new List<Control>();
        private bool snapshotPending = BaseLibNet2020.PathLayout.InsertCommand(5856) != 0;
        private int builtWidth = 0;
        private XtraTabControl tabControl;
        private string localizationPrefix;
        private int widthBlockValue;
        private AutoFieldsControl.LabelPositionType labelPosition;
        private int minModifiedTimeValue;
        internal bool writingValues;
        private int maxSizeValue = 0;
        private bool delayInitValue = false;
        private bool useAccordionValue = false;
        private AutoFieldsControl.OnInitEvent onInit;
        private EventHandler onAfterInit;
        private AutoFieldsControl.OnButtonClickEvent onButtonClick;
        private AutoFieldsControl.OnPopulateSelectEvent onPopulateSelect;
        private HashSet<string> acceptNames;
        internal List<int> blockWidths;
        private Timer saveTimer;
        private DateTime lastChange;
        private List<string> attributeKeys;
        private AutoFieldsControl.OnChangeFieldEvent onChangeField;
        private EventHandler onChange;
        private AutoFieldsControl.OnVisibleEvent onVisible;
        private AutoFieldsControl.OnEnabledEvent onEnabled;
        private HashSet<string> rejectNames;
        private HashSet<string> acceptClasses;
        private Control editedControl;
        internal static AutoFieldsControl.OnPopulateSelectEvent onPopulateSelectDefault;
        private AutoFieldsControl.OnDefaultValueEvent onDefaultValue;
        private static int tabPageInset;
        public AutoFieldsControl()
            : base()
        {
            this.minModifiedTimeValue = BaseLibNet2020.FormSite.InsertCommand();
            BaseLibNet2020.SelectionTree.InsertCommand(this, BaseLibNet2020.PathLayout.InsertCommand(5860));
        }
        static AutoFieldsControl()
        {
            AutoFieldsControl.onPopulateSelectDefault = null;
            AutoFieldsControl.tabPageInset = BaseLibNet2020.PathLayout.InsertCommand(5900);
        }
        /// <summary>
        /// Static setting, so a change applies to every instance.
        /// </summary>
        public static int DefaultModifiedTime
        {
            get { return AutoFieldsControl.defaultModifiedTime; }
            set { AutoFieldsControl.defaultModifiedTime = value; }
        }
        public int hRow { get { return BaseLibNet2020.ActivityStream.InsertCommand(BaseLibNet2020.PathLayout.uc(3532) * BaseLibNet2020.ContextEventArgs.InsertCommand()); } }
        public static int columnsCount;
        public static int spacing;
        public static int verticalSpacing;
        public static int blockMargins;
        public static int blockVerticalMarginsUp;
        public static int blockVerticalMarginsDn;
        public static int tabMargins;
        public static int hGroup;
        public static int miniCaptionHeight;
        public static int miniCaptionVerticalMarginsUp;
        private static int f_
        {
            get
            {
                // Measured only once per process and cached in the static tabPageInset. A temporary form
                // holding a tab control is created to read the width difference between the tab
                // control and one of its pages, and is then disposed. A value of zero in tabPageInset means
                // "not measured yet", so a measured zero would be measured again on every call.
                if (AutoFieldsControl.tabPageInset == 0)
                {
                    Form form = BaseLibNet2020.FunctionProvider.InsertCommand();
                    XtraTabControl xtraTabControl = BaseLibNet2020.EmulatorSet.InsertCommand();
                    BaseLibNet2020.Group.InsertCommand(BaseLibNet2020.FileSite.InsertCommand(xtraTabControl), BaseLibNet2020.SolutionCollection.InsertCommand(2177));
                    BaseLibNet2020.AddinDesigner.InsertCommand(BaseLibNet2020.ToolboxList.InsertCommand(form), xtraTabControl);
                    BaseLibNet2020.EmulatorTree.FreeProject(form, BaseLibNet2020.PathLayout.InsertCommand(3596) != 0);
                    BaseLibNet2020.ActivityAttribute.InsertCommand(form, new Point(BaseLibNet2020.PathLayout.InsertCommand(3600), BaseLibNet2020.PathLayout.InsertCommand(3604)));
                    BaseLibNet2020.PackageSettings.InsertCommand(form, new Size(BaseLibNet2020.PathLayout.InsertCommand(3608), BaseLibNet2020.PathLayout.InsertCommand(3612)));
                    BaseLibNet2020.ControlHelper.InsertCommand(form, (FormStartPosition)BaseLibNet2020.PathLayout.InsertCommand(3616));
                    BaseLibNet2020.PathSettings.InsertCommand(form);
                    BaseLibNet2020.BuilderStream.InsertCommand(xtraTabControl, BaseLibNet2020.PathLayout.InsertCommand(3620));
                    int tabWidth = BaseLibNet2020.ViewDictionary.FreeProject(xtraTabControl);
                    Size pageSize = BaseLibNet2020.DomainFactory.InsertCommand(BaseLibNet2020.TreeNodeAttribute.InsertCommand(BaseLibNet2020.FileSite.InsertCommand(xtraTabControl), BaseLibNet2020.PathLayout.InsertCommand(3624)));
                    AutoFieldsControl.tabPageInset = tabWidth - BaseLibNet2020.StreamFactory.InsertCommand(ref pageSize);
                    BaseLibNet2020.DirectoryLoader.InsertCommand(form);
                }
                return AutoFieldsControl.tabPageInset;
            }
        }
        private static System.Collections.Generic.List<AutoFieldsControl.CustomControlDefinition> customControlDefinitions = BaseLibNet2020.PartitionSet.InsertCommand();
        /// <summary>
        /// Returns the shared static list itself, so changes made through it are visible to all
        /// instances.
        /// </summary>
        public static List<CustomControlDefinition> customControls
        {
            get
            {
                return customControlDefinitions;
            }
        }
        /// <summary>
        /// A null sequence is ignored. Otherwise the definitions are added to the shared static
        /// list, which affects every instance created afterwards.
        /// </summary>
        public static void AddCustomControls(IEnumerable<CustomControlDefinition> customControls)
        {
            if (customControls == null)
                return;
            BaseLibNet2020.VectorLayout.InsertCommand(AutoFieldsControl.customControlDefinitions, customControls);
        }
        internal int widthBlock
        {
            get
            {
                return widthBlockValue;
            }
            set
            {
                widthBlockValue = value;
            }
        }
        public AutoFieldsControl.LabelPositionType LabelPosition
        {
            get { return this.labelPosition; }
            set { this.labelPosition = value; }
        }
        public int minModifiedTime
        {
            get
            {
                return minModifiedTimeValue;
            }
            set
            {
                minModifiedTimeValue = value;
            }
        }
        protected override BorderStyles DefaultBorderStyle
        {
            get { return (BorderStyles)BaseLibNet2020.PathLayout.InsertCommand(3540); }
        }
        /// <summary>
        /// The padding is re-read before each use because it is passed by ref to the helpers. Three
        /// edges are drawn, each inset by the padding and a fixed offset, and only when the
        /// condition on this holds.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!BaseLibNet2020.FormManager.InsertCommand(this))
                return;
            System.Drawing.Graphics graphics = BaseLibNet2020.ClientDesigner.InsertCommand(e);
            System.Drawing.Pen hairlinePen = BaseLibNet2020.MenuItemStream.InsertCommand();
            System.Windows.Forms.Padding padding = BaseLibNet2020.PluginResolver.InsertCommand(this);
            int x = BaseLibNet2020.AddinInfo.InsertCommand(ref padding);
            padding = BaseLibNet2020.PluginResolver.InsertCommand(this);
            int num = BaseLibNet2020.Drive.InsertCommand(ref padding);
            Size size = BaseLibNet2020.DomainFactory.FreeProject(this);
            int width = BaseLibNet2020.StreamFactory.InsertCommand(ref size);
            padding = BaseLibNet2020.PluginResolver.InsertCommand(this);
            int num2 = width - BaseLibNet2020.RegistrySerializer.InsertCommand(ref padding) - BaseLibNet2020.PathLayout.InsertCommand(3544);
            size = BaseLibNet2020.DomainFactory.FreeProject(this);
            int height = BaseLibNet2020.EditorTree.InsertCommand(ref size);
            padding = BaseLibNet2020.PluginResolver.InsertCommand(this);
            int num3 = height - BaseLibNet2020.EmulatorHelper.InsertCommand(ref padding) - BaseLibNet2020.PathLayout.InsertCommand(3548);
            BaseLibNet2020.WindowTable.InsertCommand(graphics, hairlinePen, x, num, num2, num3);
            System.Drawing.Graphics graphics2 = BaseLibNet2020.ClientDesigner.InsertCommand(e);
            System.Drawing.Pen hairlinePen2 = BaseLibNet2020.MenuItemStream.InsertCommand();
            size = BaseLibNet2020.DomainFactory.FreeProject(this);
            int width2 = BaseLibNet2020.StreamFactory.InsertCommand(ref size);
            padding = BaseLibNet2020.PluginResolver.InsertCommand(this);
            int num4 = width2 - BaseLibNet2020.RegistrySerializer.InsertCommand(ref padding) - BaseLibNet2020.PathLayout.InsertCommand(3552);
            padding = BaseLibNet2020.PluginResolver.InsertCommand(this);
            int num5 = BaseLibNet2020.Drive.InsertCommand(ref padding);
            padding = BaseLibNet2020.PluginResolver.InsertCommand(this);
            int num6 = BaseLibNet2020.AddinInfo.InsertCommand(ref padding);
            size = BaseLibNet2020.DomainFactory.FreeProject(this);
            int height2 = BaseLibNet2020.EditorTree.InsertCommand(ref size);
            padding = BaseLibNet2020.PluginResolver.InsertCommand(this);
            BaseLibNet2020.WindowTable.InsertCommand(graphics2, hairlinePen2, num4, num5, num6, height2 - BaseLibNet2020.EmulatorHelper.InsertCommand(ref padding) - BaseLibNet2020.PathLayout.InsertCommand(3556));
            System.Drawing.Graphics graphics3 = BaseLibNet2020.ClientDesigner.InsertCommand(e);
            System.Drawing.Pen hairlinePen3 = BaseLibNet2020.MenuItemStream.InsertCommand();
            padding = BaseLibNet2020.PluginResolver.InsertCommand(this);
            int num7 = BaseLibNet2020.AddinInfo.InsertCommand(ref padding);
            padding = BaseLibNet2020.PluginResolver.InsertCommand(this);
            int num8 = BaseLibNet2020.Drive.InsertCommand(ref padding);
            size = BaseLibNet2020.DomainFactory.FreeProject(this);
            int num9 = BaseLibNet2020.StreamFactory.InsertCommand(ref size) - BaseLibNet2020.PathLayout.InsertCommand(3560);
            padding = BaseLibNet2020.PluginResolver.InsertCommand(this);
            int num10 = num9 - BaseLibNet2020.LineTree.InsertCommand(ref padding);
            size = BaseLibNet2020.DomainFactory.FreeProject(this);
            int num11 = BaseLibNet2020.EditorTree.InsertCommand(ref size) - BaseLibNet2020.PathLayout.InsertCommand(3564);
            padding = BaseLibNet2020.PluginResolver.InsertCommand(this);
            BaseLibNet2020.DatabaseService.InsertCommand(graphics3, hairlinePen3, num7, num8, num10, num11 - BaseLibNet2020.DomainQueue.InsertCommand(ref padding));
        }
        [DefaultValue(0)]
        public int maxSize { get { return this.maxSizeValue; } set { this.maxSizeValue = value; } }
        [DefaultValue(false)]
        public bool delayInit
        {
            get
            {
                return this.delayInitValue;
            }
            set
            {
                this.delayInitValue = value;
            }
        }
        public bool useAccordion { get { return this.useAccordionValue; } set { this.useAccordionValue = value; } }
        /// <summary>
        /// Nothing is deferred here. Initialisation happens in EndInit.
        /// </summary>
        public override void BeginInit()
        {
        }
        /// <summary>
        /// The first call takes a one-time snapshot of the child controls already present into initialControls,
        /// and snapshotPending then prevents the snapshot from being taken again. The remaining steps reset the
        /// bound object, the scale map and the layout entries on every call.
        /// </summary>
        private void ClearLayout()
        {
            if (this.snapshotPending)
            {
                this.snapshotPending = BaseLibNet2020.PathLayout.InsertCommand(3580) != 0;
                IEnumerator enumerator = BaseLibNet2020.ConfigFactory.InsertCommand(BaseLibNet2020.ToolboxList.FreeProject(this));
                try
                {
                    while (BaseLibNet2020.MemoryCollection.InsertCommand(enumerator))
                    {
                        Control control = BaseLibNet2020.VectorTable.InsertCommand(BaseLibNet2020.CommandHelper.InsertCommand(enumerator));
                        BaseLibNet2020.ClientToken.InsertCommand(this.initialControls, control);
                    }
                }
                finally
                {
                    System.IDisposable disposable = BaseLibNet2020.Connection.InsertCommand(enumerator);
                    if (disposable != null)
                        BaseLibNet2020.PackageStack.InsertCommand(disposable);
                }
            }
            this.boundObject = BaseLibNet2020.EditorResolver.categoryAvailable;
            this.unitFactors = BaseLibNet2020.DialogService.categoryAvailable;
            BaseLibNet2020.Stub.InsertCommand(BaseLibNet2020.ToolboxList.FreeProject(this));
            BaseLibNet2020.ClientAttribute.InsertCommand(this.entries);
        }
        public void Init()
        {
            BaseLibNet2020.ConnectionSite.InsertCommand(this);
        }
        /// <summary>
        /// With no OnInit handler attached there are no field settings to load, so the control just
        /// resets its own state and returns.
        /// </summary>
        public void Reset()
        {
            if (this.onInit == null)
            {
                this.ClearLayout();
                return;
            }
            this.localizationPrefix = BaseLibNet2020.AspectInfo.categoryAvailable;
            Control control = BaseLibNet2020.PackageContext.FreeProject(this);
            // Walks up the parent chain and takes the prefix from the first ILocalizerPrefix
            // found. Nearer parents win, and the walk stops as soon as localizationPrefix is set.
            while (control != null && this.localizationPrefix == null)
            {
                ILocalizerPrefix localizerPrefix = BaseLibNet2020.ClientOptions.InsertCommand(control);
                if (localizerPrefix != null)
                    this.localizationPrefix = BaseLibNet2020.DomainTree.InsertCommand(localizerPrefix);
                control = BaseLibNet2020.PackageContext.InsertCommand(control);
            }
            // Captures the current tab index before tabControl is replaced, so the same tab can be
            // reselected once the fields have been rebuilt.
            int num = this.tabControl != null ? BaseLibNet2020.MemoryFactory.InsertCommand(this.tabControl) : BaseLibNet2020.PathLayout.InsertCommand(3584);
            this.tabControl = BaseLibNet2020.ConfigInfo.categoryAvailable;
            AutoFieldsControl.OnInitArgs args = BaseLibNet2020.TreeNodeSet.InsertCommand();
            BaseLibNet2020.EmulatorSerializer.InsertCommand(this.onInit, this, args);
            this.fieldDefinitions = args.vFields;
            this.classDefinitions = args.vClasses;
            this.attributeKeys = args.vAttributeKeys;
            this.acceptNames = args.vAccept;
            this.rejectNames = args.vReject;
            this.acceptClasses = args.vAcceptClasses;
            this.unitFactors = args.vScale;
            this.namePrefix = args.prefix;
            this.ignoreMainClass = args.ignoreMainClass;
            // OnAfterInit is raised only when the handler supplied an object. An init without an
            // object only resets the control.
            if (args.obj != null)
            {
                this.BuildFields(args.obj, args.vScale);
                EventHandler eventHandler = this.onAfterInit;
                if (eventHandler != null)
                    BaseLibNet2020.ProcessDesigner.InsertCommand(eventHandler, this, EventArgs.Empty);
            }
            else
                this.ClearLayout();
            // Restores the saved tab only if it is still within the new page count. After a
            // rebuild with fewer tabs, the default selection is kept instead.
            if (this.tabControl != null && num >= BaseLibNet2020.PathLayout.InsertCommand(3588))
            {
                if (num < BaseLibNet2020.ServerToken.InsertCommand(BaseLibNet2020.FileSite.InsertCommand(this.tabControl)))
                    BaseLibNet2020.BuilderStream.InsertCommand(this.tabControl, num);
            }
        }
        /// <summary>
        /// Rebuilds the pattern set from the reject entries. Entries starting with "/" are excluded
        /// here, so they never become patterns in rejectPatterns.
        /// </summary>
        private void BuildRejectPatterns()
        {
            BaseLibNet2020.VectorEventArgs.InsertCommand(this.rejectPatterns);
            IEnumerator<string> enumerator = BaseLibNet2020.XmlFileSettings.InsertCommand(System.Linq.Enumerable.Where<string>(this.rejectNames, entry => !entry.StartsWith("/")));
            try
            {
                while (BaseLibNet2020.MemoryCollection.InsertCommand(enumerator))
                {
                    string rejected = BaseLibNet2020.IconAttribute.InsertCommand(enumerator);
                    BaseLibNet2020.BookmarkStream.InsertCommand(this.rejectPatterns, BaseLibNet2020.ReferenceType.InsertCommand(BaseLibNet2020.ConfigScope.InsertCommand(rejected)));
                }
            }
            finally
            {
                if (enumerator != null)
                    BaseLibNet2020.PackageStack.InsertCommand(enumerator);
            }
        }
        /// <summary>
        /// Builds the panel for obj, with vScale as its scale map. What the last build made goes
        /// first (see the reset above), the reject patterns and the column sizes are made anew, and
        /// the members of obj are filed into tabs and groups by the builders of their kinds. Then
        /// the groups of the fields without a tab are laid out on the panel, the child controls
        /// found at the first build below them, and below those a tab control with a page for each
        /// tab that has fields. obj and vScale are kept for the rebuilds on resize and on change;
        /// no resize rebuild starts while this runs.
        /// </summary>
        private void BuildFields(object obj, Dictionary<object, double> vScale)
        {
            this.building = true;
            try
            {
                this.ClearLayout();
                this.boundObject = obj;
                this.unitFactors = vScale;
                this.BuildRejectPatterns();
                this.tabsByName.Clear();
                this.builtWidth = this.Width;
                AutoFieldsControl.BuildBlockWidths(ref this.blockWidths, this.Width, this.widthBlock, this.hRow, this.Padding.Horizontal, this.blockCount + 1, this.LabelPosition == LabelPositionType.Top, this.useAccordion);
                ActivityProvider main = new ActivityProvider();
                if (obj != null)
                {
                    List<string> prefix = new List<string>();
                    if (!string.IsNullOrEmpty(this.namePrefix))
                        prefix.Add(this.namePrefix);
                    bool newLine = false;
                    int separatorSize = 0;
                    // The object's own class definition is walked like a nested class's, except
                    // that ignoreMainClass keeps its name out of the field names.
                    ClassDefinitionAttribute mainClass = ReflectUti.Attribute<ClassDefinitionAttribute>(obj.GetType());
                    if (mainClass != null && mainClass.name != null && this.classDefinitions != null && this.classDefinitions.TryGetValue(mainClass.name, out ClassDefinitionAttribute knownMain))
                        mainClass = knownMain;
                    if (mainClass != null)
                        this.AddClass(mainClass, mainClass.name, obj, main, prefix, !this.ignoreMainClass, ref newLine, ref separatorSize);
                    else
                        this.AddMembers(obj, main, prefix, ref newLine, ref separatorSize);
                }
                int top = this.LayoutGroups(this.Controls, main, this.Padding.Top);
                foreach (Control control in this.initialControls)
                {
                    control.Top = top;
                    this.Controls.Add(control);
                    top += control.Height;
                }
                List<ActivityProvider> tabs = this.tabsByName.Values.Where(tab => tab.entries.Count > 0).OrderBy(tab => tab).ToList();
                if (tabs.Count > 0)
                {
                    this.tabControl = new XtraTabControl { Left = this.Padding.Left, Top = top, Width = this.Width - this.Padding.Horizontal };
                    this.Controls.Add(this.tabControl);
                    int height = 0;
                    foreach (ActivityProvider tab in tabs)
                    {
                        tab.page = this.tabControl.TabPages.Add(DaltaraUti.Translate(tab.label, true, true, this.localizationPrefix));
                        height = Math.Max(height, this.LayoutGroups(tab.page.Controls, tab, 0));
                    }
                    // The tab control is as high as its highest page's fields plus its own
                    // headers and borders.
                    this.tabControl.Height = height + this.tabControl.Height - this.tabControl.DisplayRectangle.Height;
                }
                this.RefreshEnabled();
            }
            finally
            {
                this.building = false;
            }
        }
        /// <summary>
        /// Walks the members of the value of a class (a nested one, or the main object) with its
        /// definition on the class stack of its tab and, with usePrefix and the definition's
        /// useAsNamePrefix, its name added to the prefix of the field names. The class's beginRow
        /// and separator pass to its first field; a separator spans the whole row.
        /// </summary>
        private void AddClass(ClassDefinitionAttribute definition, string name, object value, ActivityProvider tab, List<string> prefix, bool usePrefix, ref bool newLine, ref int separatorSize)
        {
            tab = this.Tab(definition, tab);
            usePrefix = usePrefix && definition.useAsNamePrefix && !string.IsNullOrEmpty(name);
            if (usePrefix)
                prefix.Add(name);
            tab.classStack.Push(definition);
            newLine |= definition.beginRow;
            if (definition.separator)
                separatorSize = this.blockCount;
            this.AddMembers(value, tab, prefix, ref newLine, ref separatorSize);
            tab.classStack.Pop();
            if (usePrefix)
                prefix.RemoveAt(prefix.Count - 1);
        }
        /// <summary>
        /// Files the members of instance (its fields and properties under memberFlags) that have a
        /// definition, or whose type has a class definition, in the order of their definitions'
        /// order, declaration order between equal ones. A class definition, or the one vClasses
        /// holds under the class's name, makes the member a nested class, walked when it is
        /// visible, accepted by vAcceptClasses (when that holds any name), neither rejected nor
        /// matched by a reject pattern, and not null. Any other definition makes it a field.
        /// </summary>
        private void AddMembers(object instance, ActivityProvider tab, List<string> prefix, ref bool newLine, ref int separatorSize)
        {
            var members = instance.GetType().GetMembers(AutoFieldsControl.memberFlags, false)
                .Select(member => new { member, definition = ReflectUti.Attribute<DataDefinitionAttribute>(member) ?? ReflectUti.Attribute<ClassDefinitionAttribute>(ReflectUti.FieldType(member)) })
                .Where(entry => entry.definition != null)
                .OrderBy(entry => entry.definition.order)
                .ToList();
            foreach (var entry in members)
            {
                ClassDefinitionAttribute classDefinition = entry.definition as ClassDefinitionAttribute;
                if (classDefinition == null)
                {
                    this.AddField(entry.definition, entry.member, instance, tab, prefix, ref newLine, ref separatorSize);
                    continue;
                }
                string name = classDefinition.name ?? entry.member.Name;
                if (this.classDefinitions != null && this.classDefinitions.TryGetValue(name, out ClassDefinitionAttribute known))
                    classDefinition = known;
                object value = entry.member.Value(instance);
                if (classDefinition.visible && value != null && (this.acceptClasses.Count == 0 || this.acceptClasses.Contains(name)) && !this.rejectNames.Contains(name) && !this.rejectPatterns.Any(pattern => pattern.IsMatch(name)))
                    this.AddClass(classDefinition, name, value, tab, prefix, true, ref newLine, ref separatorSize);
            }
        }
        /// <summary>
        /// Files one field by the builder of its definition's kind, into the tab that its
        /// definition, or the one vFields holds under its name, asks for. Its name is the
        /// definition's name, or the member's, after the prefix unless noPrefixName. A name that a
        /// reject pattern matches, or that the OnVisible handler hides, is left out; the builder
        /// does the rest of the filtering. A custom control field without a control takes the
        /// registered one for its member's type, and is left out when there is none. The pending
        /// new row and separator go to the first field that is built.
        /// </summary>
        private void AddField(DataDefinitionAttribute definition, MemberInfo member, object instance, ActivityProvider tab, List<string> prefix, ref bool newLine, ref int separatorSize)
        {
            string name = definition.name ?? member.Name;
            if (!definition.noPrefixName && prefix.Count > 0)
                name = string.Join(".", prefix) + "." + name;
            if (this.rejectPatterns.Any(pattern => pattern.IsMatch(name)) || !this.IsFieldVisible(instance, member, name))
                return;
            tab = this.Tab(this.fieldDefinitions != null && this.fieldDefinitions.ContainsKey(name) ? this.fieldDefinitions[name] : definition, tab);
            int count = this.entries.Count;
            switch (definition)
            {
                case CheckDefinitionAttribute check: this.BuildField(tab.classStack, tab.groups, check, name, newLine, separatorSize, member, instance); break;
                case RadioDefinitionAttribute radio: this.BuildField(tab.classStack, tab.groups, radio, name, newLine, separatorSize, member, instance); break;
                case SelectDefinitionAttribute select: this.BuildField(tab.classStack, tab.groups, select, name, newLine, separatorSize, member, instance); break;
                case StringDefinitionAttribute text: this.BuildField(tab.classStack, tab.groups, text, name, newLine, separatorSize, member, instance); break;
                case NumberDefinitionAttribute number: this.BuildField(tab.classStack, tab.groups, number, name, newLine, separatorSize, member, instance); break;
                case CustomControlDefinitionAttribute custom:
                    custom.cc = custom.cc ?? AutoFieldsControl.customControlDefinitions.FirstOrDefault(control => control.typeName == ReflectUti.FieldType(member).FullName);
                    if (custom.cc != null)
                        this.BuildField(tab.classStack, tab.groups, custom, name, newLine, separatorSize, member, instance);
                    break;
                case CaptionDefinitionAttribute caption: this.BuildField(tab.classStack, tab.groups, caption, name, newLine, separatorSize, member, instance); break;
                case LabelDefinitionAttribute label: this.BuildField(tab.classStack, tab.groups, label, name, newLine, separatorSize, member, instance); break;
                case DummyDefinitionAttribute dummy: this.BuildField(tab.classStack, tab.groups, dummy, name, newLine, separatorSize, member, instance); break;
                case SeparatorDefinitionAttribute separator: this.BuildField(tab.classStack, tab.groups, separator, name, newLine, separatorSize, member, instance); break;
            }
            if (this.entries.Count == count)
                return;
            tab.entries.AddRange(this.entries.GetRange(count, this.entries.Count - count));
            newLine = false;
            separatorSize = 0;
        }
        /// <summary>
        /// The tab a definition goes to: the one its tabName names, or with useAccordion the one
        /// of its group (its own or its class's), made on first use with its tabLabel (else the
        /// name) as caption and its tabIndex as order; without either, the current one.
        /// </summary>
        private ActivityProvider Tab(DataDefinitionAttribute definition, ActivityProvider current)
        {
            string name = definition.tabName;
            if (string.IsNullOrEmpty(name) && this.useAccordion)
                name = definition.groupLabel ?? DaltaraUti.PeekSecure(current.classStack)?.groupLabel;
            if (string.IsNullOrEmpty(name))
                return current;
            if (!this.tabsByName.TryGetValue(name, out ActivityProvider tab))
            {
                tab = new ActivityProvider { index = definition.tabIndex, name = name, label = definition.tabLabel ?? name };
                this.tabsByName.Add(name, tab);
            }
            return tab;
        }
        /// <summary>
        /// Lays the groups of a tab out into controls, in group order (the order they were made in
        /// between equal ones), one below the other from top; returns the top below the last.
        /// </summary>
        private int LayoutGroups(Control.ControlCollection controls, ActivityProvider tab, int top)
        {
            foreach (WindowStack group in tab.groups.Values.OrderBy(group => group).ToList())
            {
                this.LayoutGroup(controls, group, 0, top, out int height, tab.page != null);
                top += height;
            }
            return top;
        }
        /// <summary>
        /// Applies settings supplied directly by the caller, without raising OnInit or OnAfterInit.
        /// When args.obj is null, only the stored settings change and nothing is rebuilt.
        /// </summary>
        public void Reset(AutoFieldsControl.OnInitArgs args)
        {
            this.fieldDefinitions = args.vFields;
            this.classDefinitions = args.vClasses;
            this.attributeKeys = args.vAttributeKeys;
            this.acceptNames = args.vAccept;
            this.rejectNames = args.vReject;
            this.acceptClasses = args.vAcceptClasses;
            this.namePrefix = args.prefix;
            this.ignoreMainClass = args.ignoreMainClass;
            if (args.obj != null)
            {
                this.BuildFields(args.obj, args.vScale);
            }
        }
        public void Populate()
        {
            BaseLibNet2020.ConnectionTree.InsertCommand(this);
        }
        /// <summary>
        /// Does nothing when the entry list is null.
        /// </summary>
        public void RefreshFields()
        {
            if (this.entries == null)
                return;
            // A struct enumerator is disposed explicitly in finally to match foreach semantics, so
            // disposal still happens if a refresh throws.
            List<AutoFieldsControl.ProjectQueue>.Enumerator enumerator = BaseLibNet2020.SolutionDictionary.InsertCommand(this.entries);
            try
            {
                while (BaseLibNet2020.MenuTree.InsertCommand(ref enumerator))
                    BaseLibNet2020.ActivatorToken.InsertCommand(ref enumerator).LoadValue(this.unitFactors, BaseLibNet2020.PathLayout.InsertCommand(3592) != 0);
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        /// <summary>
        /// Initialisation is skipped when either check holds. Otherwise it runs once the designer
        /// or host has finished setting properties.
        /// </summary>
        public override void EndInit()
        {
            if (BaseLibNet2020.MenuCollection.InsertCommand(this) || BaseLibNet2020.AddinStream.InsertCommand())
                return;
            BaseLibNet2020.ConnectionSite.InsertCommand(this);
        }
        public event AutoFieldsControl.OnInitEvent OnInit
        {
            add
            {
                this.onInit = (AutoFieldsControl.OnInitEvent)Delegate.Combine(this.onInit, value);
            }
            remove
            {
                this.onInit = (AutoFieldsControl.OnInitEvent)Delegate.Remove(this.onInit, value);
            }
        }
        public event EventHandler OnAfterInit
        {
            add
            {
                this.onAfterInit = (EventHandler)Delegate.Combine(this.onAfterInit, value);
            }
            remove
            {
                this.onAfterInit = (EventHandler)Delegate.Remove(this.onAfterInit, value);
            }
        }
        public event AutoFieldsControl.OnButtonClickEvent OnButtonClick
        {
            add
            {
                this.onButtonClick = (AutoFieldsControl.OnButtonClickEvent)Delegate.Combine(this.onButtonClick, value);
            }
            remove
            {
                this.onButtonClick = (AutoFieldsControl.OnButtonClickEvent)Delegate.Remove(this.onButtonClick, value);
            }
        }
        public event AutoFieldsControl.OnPopulateSelectEvent OnPopulateSelect
        {
            add
            {
                this.onPopulateSelect = (AutoFieldsControl.OnPopulateSelectEvent)Delegate.Combine(this.onPopulateSelect, value);
            }
            remove
            {
                this.onPopulateSelect = (AutoFieldsControl.OnPopulateSelectEvent)Delegate.Remove(this.onPopulateSelect, value);
            }
        }
        /// <summary>
        /// Static event shared by all instances. Handlers stay attached until removed, which also
        /// keeps their targets alive.
        /// </summary>
        public static event AutoFieldsControl.OnPopulateSelectEvent OnPopulateSelectDefault
        {
            add
            {
                AutoFieldsControl.onPopulateSelectDefault = (AutoFieldsControl.OnPopulateSelectEvent)Delegate.Combine(AutoFieldsControl.onPopulateSelectDefault, value);
            }
            remove
            {
                AutoFieldsControl.onPopulateSelectDefault = (AutoFieldsControl.OnPopulateSelectEvent)Delegate.Remove(AutoFieldsControl.onPopulateSelectDefault, value);
            }
        }
        public event AutoFieldsControl.OnDefaultValueEvent OnDefaultValue
        {
            add
            {
                this.onDefaultValue = (AutoFieldsControl.OnDefaultValueEvent)Delegate.Combine(this.onDefaultValue, value);
            }
            remove
            {
                this.onDefaultValue = (AutoFieldsControl.OnDefaultValueEvent)Delegate.Remove(this.onDefaultValue, value);
            }
        }
        /// <summary>
        /// Builds the width in pixels of each count of blocks only when none are cached, so a
        /// non-null blockWidths list is returned unchanged. Clearing the list to null is the only way
        /// to get the widths recomputed. Each pass advances by blockWidth minus a fixed amount and
        /// records the width, then adds a fixed gap before the next block. The list therefore holds
        /// exactly one entry per block count the loop visits, below blockCount.
        /// </summary>
        private static void BuildBlockWidths(ref List<int> blockWidths, int width, int blockWidth, int rowHeight, int margins, int blockCount, bool compact, bool grouped)
        {
            if (blockWidths != null)
                return;
            blockWidths = BaseLibNet2020.DockingPaneType.InsertCommand();
            int step = blockWidth - BaseLibNet2020.PathLayout.InsertCommand(3628);
            int total = BaseLibNet2020.PathLayout.InsertCommand(3632);
            for (int count = BaseLibNet2020.PathLayout.InsertCommand(3636); count < blockCount; count += BaseLibNet2020.PathLayout.InsertCommand(3644))
            {
                total += step;
                BaseLibNet2020.EditorList.InsertCommand(blockWidths, total);
                total += BaseLibNet2020.PathLayout.InsertCommand(3640);
            }
        }
        /// <summary>
        /// Rebuilds the layout on resize only when the width differs from the one stored in builtWidth and
        /// is non-zero. This keeps height-only changes and collapsed states from triggering a full
        /// rebuild. It does nothing while building is set, or under the first check on this.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (BaseLibNet2020.FormManager.InsertCommand(this) || this.building)
                return;
            if (!BaseLibNet2020.MenuCollection.InsertCommand(this) || this.blockWidths != null)
            {
                if (this.builtWidth != BaseLibNet2020.ViewDictionary.InsertCommand(this))
                {
                    Size size = BaseLibNet2020.DomainFactory.FreeProject(this);
                    if (BaseLibNet2020.StreamFactory.InsertCommand(ref size) != 0)
                    {
                        // Replacing the cached block widths forces the width builder to
                        // recompute them for the new width before the fields are laid out again.
                        this.blockWidths = BaseLibNet2020.StreamTree.categoryAvailable;
                        this.BuildFields(this.boundObject, this.unitFactors);
                        // OnAfterInit is raised after every resize rebuild, not only after the
                        // first initialisation, so handlers must tolerate being called repeatedly.
                        EventHandler eventHandler = this.onAfterInit;
                        if (eventHandler == null)
                            return;
                        BaseLibNet2020.ProcessDesigner.InsertCommand(eventHandler, this, EventArgs.Empty);
                    }
                }
            }
        }
    }
}
