/*
 * Static helpers for DevExpress WinForms controls. FilterToWhere turns a CriteriaOperator filter
 * tree into a where-clause string: it tests which kind of node it has and hands it to the matching
 * private ToSql overload, and each overload builds its text from looked-up fragments plus whatever
 * ReferenceInfo.InsertCommand returns for child operands. The Config extension pairs save the
 * layout of a DockManager or PropertyGridControl to a string and load one back, and they allow a
 * load only when the saved layout version equals the control's own. RestoreLayoutFromXmlOrReset
 * loads a dock layout file under a shared lock and reloads the layout saved just before when
 * OnLayoutUpgrade changes the static restorePrevious flag during the load. The remaining members
 * pass empty text to editors, walk ribbon links, paint a skin element with a caption and convert a
 * bool or a StringAlignment to DevExpress enums.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using System.Data.SqlClient;
using System.IO;

using System.Collections;


using BaseLibNet2020;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraNavBar;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Data.Filtering;
using System.Windows.Forms.VisualStyles;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;


namespace TeltaZo
	{
	public static partial class DevExpressUti
		{
		/// <summary>
		/// One lock object for every RestoreLayoutFromXmlOrReset call. It serializes restores
		/// across all dock managers, because they all share the static restorePrevious flag and the
		/// OnLayoutUpgrade handler.
		/// </summary>
		static object layoutLock = SymbolList.InsertCommand();

		/// <summary>
		/// Shared with the OnLayoutUpgrade handler, so it is only meaningful while layoutLock is
		/// held inside RestoreLayoutFromXmlOrReset. Its start value is read at first use, not in the
		/// type initializer (which Mono runs before any member), so members needing no table run.
		/// </summary>
		static bool? restorePreviousValue;
		/// <summary>
		/// On the first read, the getter fills the nullable backing field from a looked-up value
		/// and returns the cached value after that. The setter overwrites the cache, so a set that
		/// comes before any get skips the lookup entirely.
		/// </summary>
		static bool restorePrevious { get { return restorePreviousValue ?? (restorePreviousValue = PathLayout.InsertCommand(2476) != 0).Value; } set { restorePreviousValue = value; } }
        /// <summary>
        /// Formats the date through NetworkSite with a looked-up format, then joins a prefix
        /// lookup, that text and a suffix lookup in order.
        /// </summary>
        private static string ToSql(DateTime date)
            {
            return ViewConverter.InsertCommand(SolutionCollection.InsertCommand(1185), NetworkSite.InsertCommand(ref date, SolutionCollection.InsertCommand(1222)), SolutionCollection.InsertCommand(1265));
            }
        /// <summary>
        /// Builds a binary expression in this order: opening lookup, left operand text, the
        /// operator text the switch picks, right operand text, closing lookup. Each listed
        /// BinaryOperatorType has its own lookup. Any other type, such as BitwiseXor or Modulo,
        /// reaches default and throws with the type name in the message.
        /// </summary>
        private static string ToSql(BinaryOperator op)
            {
            string sql = AspectEditor.InsertCommand(SolutionCollection.InsertCommand(1278), ReferenceInfo.InsertCommand(op.LeftOperand));
            switch(op.OperatorType)
                {
            case BinaryOperatorType.BitwiseAnd:
                sql = AspectEditor.InsertCommand(sql, SolutionCollection.InsertCommand(1281));
                break;
            case BinaryOperatorType.BitwiseOr:
                sql = AspectEditor.InsertCommand(sql, SolutionCollection.InsertCommand(1292));
                break;
            case BinaryOperatorType.Equal:
                sql = AspectEditor.InsertCommand(sql, SolutionCollection.InsertCommand(1301));
                break;
            case BinaryOperatorType.Greater:
                sql = AspectEditor.InsertCommand(sql, SolutionCollection.InsertCommand(1304));
                break;
            case BinaryOperatorType.GreaterOrEqual:
                sql = AspectEditor.InsertCommand(sql, SolutionCollection.InsertCommand(1307));
                break;
            case BinaryOperatorType.Less:
                sql = AspectEditor.InsertCommand(sql, SolutionCollection.InsertCommand(1312));
                break;
            case BinaryOperatorType.LessOrEqual:
                sql = AspectEditor.InsertCommand(sql, SolutionCollection.InsertCommand(1315));
                break;
            case BinaryOperatorType.Divide:
                sql = AspectEditor.InsertCommand(sql, SolutionCollection.InsertCommand(6));
                break;
            case BinaryOperatorType.Minus:
                sql = AspectEditor.InsertCommand(sql, SolutionCollection.InsertCommand(1320));
                break;
            case BinaryOperatorType.Multiply:
                sql = AspectEditor.InsertCommand(sql, SolutionCollection.InsertCommand(1323));
                break;
            case BinaryOperatorType.NotEqual:
                sql = AspectEditor.InsertCommand(sql, SolutionCollection.InsertCommand(1326));
                break;
            case BinaryOperatorType.Plus:
                sql = AspectEditor.InsertCommand(sql, SolutionCollection.InsertCommand(1331));
                break;
            default:
                throw StubType.InsertCommand(ViewConverter.InsertCommand(SolutionCollection.InsertCommand(1334), op.OperatorType.ToString(), SolutionCollection.InsertCommand(1399)));
                }
            // ViewConverter joins its three pieces in order, so the right operand text is followed
            // by the closing lookup. The unary and group forms end with the same closing lookup.
            sql = ViewConverter.InsertCommand(sql, ReferenceInfo.InsertCommand(op.RightOperand), SolutionCollection.InsertCommand(1438));
            return sql;
            }
        /// <summary>
        /// Handles four unary operator types. The switch subtracts a looked-up base from the enum
        /// value, so cases 0 to 3 stand for four consecutive UnaryOperatorType values counted from
        /// that base. Case 3 puts its lookup after the operand; the other cases put theirs before
        /// it. Any value outside 0 to 3 throws.
        /// </summary>
        private static string ToSql(UnaryOperator op)
            {
            string sql = SolutionCollection.InsertCommand(1278);
            UnaryOperatorType type = op.OperatorType;
            switch((int)type - PathLayout.InsertCommand(2328))
                {
            case 3:
                sql = ViewConverter.InsertCommand(sql, ReferenceInfo.InsertCommand(op.Operand), SolutionCollection.InsertCommand(1441));
                break;
            case 1:
                sql = ViewConverter.InsertCommand(sql, SolutionCollection.InsertCommand(1320), ReferenceInfo.InsertCommand(op.Operand));
                break;
            case 2:
                sql = ViewConverter.InsertCommand(sql, SolutionCollection.InsertCommand(1458), ReferenceInfo.InsertCommand(op.Operand));
                break;
            case 0:
                sql = ViewConverter.InsertCommand(sql, SolutionCollection.InsertCommand(1469), ReferenceInfo.InsertCommand(op.Operand));
                break;
            default:
                throw StubType.InsertCommand(ViewConverter.InsertCommand(SolutionCollection.InsertCommand(1334), op.OperatorType.ToString(), SolutionCollection.InsertCommand(1476)));
                }
            // Every case keeps the opening lookup at the front, so appending the closing lookup
            // here wraps the whole unary expression.
            sql = AspectEditor.InsertCommand(sql, SolutionCollection.InsertCommand(1438));
            return sql;
            }
        /// <summary>
        /// Places the text NetworkManager.InsertCommand gives for the property between two lookups.
        /// </summary>
        private static string ToSql(OperandProperty property)
            {
            return ViewConverter.InsertCommand(SolutionCollection.InsertCommand(1513), NetworkManager.InsertCommand(property), SolutionCollection.InsertCommand(1516));
            }
        /// <summary>
        /// Joins every operand of an And group, or of the one other group type matched by the
        /// looked-up constant. The separators are the same lookups the binary form appends for
        /// BitwiseAnd and BitwiseOr. Any other group type throws before any operand is read.
        /// </summary>
        private static string ToSql(GroupOperator op)
            {
            string sql = AspectInfo.categoryAvailable;
            string separator;
            GroupOperatorType type = op.OperatorType;
            if(type == GroupOperatorType.And)
                {
                separator = SolutionCollection.InsertCommand(1281);
                }
            else if((int)type == PathLayout.InsertCommand(2332))
                {
                separator = SolutionCollection.InsertCommand(1292);
                }
            else
                {
                throw StubType.InsertCommand(ViewConverter.InsertCommand(SolutionCollection.InsertCommand(1334), op.OperatorType.ToString(), SolutionCollection.InsertCommand(1519)));
                }
            // The operand enumerator is a struct. It is advanced and read by ref, so the loop
            // works on this one copy and not on copies, and the finally disposes it even when
            // converting an operand throws.
            List<CriteriaOperator>.Enumerator operands = ToolbarSettings.InsertCommand(PluginScope.InsertCommand(op));
            try
                {
                while(BuilderDesigner.InsertCommand(ref operands))
                    {
                    CriteriaOperator operand = StubProvider.InsertCommand(ref operands);
                    // While sql is still null, the opening lookup is appended instead of the
                    // separator. Starting from null, operands A and B therefore give opening, A,
                    // separator, B, and then the closing lookup below.
                    sql = AspectEditor.InsertCommand(sql, sql == null ? SolutionCollection.InsertCommand(1278) : separator);
                    sql = AspectEditor.InsertCommand(sql, ReferenceInfo.InsertCommand(operand));
                    }
                }
            finally
                {
                operands.Dispose();
                }
            // The closing lookup is appended even when the group has no operands and the loop
            // never ran.
            sql = AspectEditor.InsertCommand(sql, SolutionCollection.InsertCommand(1438));
            return sql;
            }
        /// <summary>
        /// Picks the output by testing the runtime type of the wrapped value, one test after
        /// another. Three types are written as SymbolStream returns them. One type is enclosed by a
        /// lookup. One boolean-tested type picks one of two fixed lookups. One type is converted
        /// and sent through ToSql again. Any other type throws with its type name.
        /// </summary>
        private static string ToSql(OperandValue value)
            {
            string sql;
            if(BookmarkAttribute.InsertCommand(FormInvoker.FreeProject(ContextInfo.InsertCommand(value)), NetworkCollection.InsertCommand(IconStream.InsertCommand()))
                || BookmarkAttribute.InsertCommand(FormInvoker.FreeProject(ContextInfo.InsertCommand(value)), NetworkCollection.InsertCommand(Method.InsertCommand()))
                || BookmarkAttribute.InsertCommand(FormInvoker.FreeProject(ContextInfo.InsertCommand(value)), NetworkCollection.InsertCommand(DriveProvider.InsertCommand())))
                {
                sql = SymbolStream.InsertCommand(ContextInfo.InsertCommand(value));
                }
            else if(BookmarkAttribute.InsertCommand(FormInvoker.FreeProject(ContextInfo.InsertCommand(value)), NetworkCollection.InsertCommand(AssistantToken.InsertCommand())))
                {
                // DriveSet gets the value text together with the same lookup that encloses it and
                // a second lookup. Its result is then enclosed on both sides by that first lookup.
                sql = ViewConverter.InsertCommand(SolutionCollection.InsertCommand(1556), DriveSet.InsertCommand(SymbolStream.InsertCommand(ContextInfo.InsertCommand(value)), SolutionCollection.InsertCommand(1556), SolutionCollection.InsertCommand(1559)), SolutionCollection.InsertCommand(1556));
                }
            else if(BookmarkAttribute.InsertCommand(FormInvoker.FreeProject(ContextInfo.InsertCommand(value)), NetworkCollection.InsertCommand(ViewToken.InsertCommand())))
                {
                // AssemblyTree decides which of the two fixed lookups stands for the value;
                // nothing is added around it.
                sql = AssemblyTree.InsertCommand(ContextInfo.InsertCommand(value)) ? SolutionCollection.InsertCommand(1567) : SolutionCollection.InsertCommand(1564);
                }
            else if(BookmarkAttribute.InsertCommand(FormInvoker.FreeProject(ContextInfo.InsertCommand(value)), NetworkCollection.InsertCommand(ImageContext.InsertCommand())))
                {
                // DriveDictionary converts the value, and the ToSql overload is chosen by the
                // static type of that result.
                sql = ToSql(DriveDictionary.InsertCommand(ContextInfo.InsertCommand(value)));
                }
            else
                {
                throw StubType.InsertCommand(ViewConverter.InsertCommand(SolutionCollection.InsertCommand(1570), IconInfo.InsertCommand(FormInvoker.FreeProject(ContextInfo.InsertCommand(value))), SolutionCollection.InsertCommand(1645)));
                }
            return sql;
            }
        /// <summary>
        /// Turns a few FunctionOperator types into text. One type returns the text of one item
        /// taken from the operator, followed by a suffix lookup. The other types read a date from
        /// ActivityStack, shift it by an amount made from looked-up constants and values taken from
        /// a second ActivityStack read, and send it to ToSql. Unmatched types throw.
        /// </summary>
        private static string ToSql(FunctionOperator op)
            {
            string sql;
            FunctionOperatorType type = op.OperatorType;
            DateTime date;
            DateTime today;
            if((int)type == PathLayout.InsertCommand(2336))
                {
                // ContextSet takes one item, at a looked-up position, from what ComponentQueue
                // returns for op. That item's text gets the suffix lookup appended.
                sql = AspectEditor.InsertCommand(ReferenceInfo.InsertCommand(ContextSet.InsertCommand(ComponentQueue.InsertCommand(op), PathLayout.InsertCommand(2348))), SolutionCollection.InsertCommand(1441));
                }
            else if((int)type == PathLayout.InsertCommand(2340))
                {
                date = ActivityStack.InsertCommand();
                int days = PathLayout.InsertCommand(2360);
                today = ActivityStack.InsertCommand();
                // The day shift is a looked-up count minus an integer that MemoryTree takes from
                // today. For example, a count of 10 and a today value of 3 move the date by 7.
                sql = ToSql(ActionInfo.InsertCommand(ref date, days - (int)MemoryTree.InsertCommand(ref today)));
                }
            else
                {
                // Uses the same offset scheme as the unary switch: the type minus a looked-up base
                // gives cases 0, 1, 3 and 4. The value 2 and anything out of range reach default
                // and throw.
                switch((int)type - PathLayout.InsertCommand(2344))
                    {
                case 0:
                    date = ActivityStack.InsertCommand();
                    // Only this case shifts by a fixed amount alone, without using any part of
                    // today.
                    sql = ToSql(ActionInfo.InsertCommand(ref date, PathLayout.uc(2352)));
                    break;
                case 1:
                    date = ActivityStack.InsertCommand();
                    int weekDays = PathLayout.InsertCommand(2372);
                    today = ActivityStack.InsertCommand();
                    // Works like the first date branch but with its own count. A count of 10 and a
                    // today value of 4 move the date by 6.
                    sql = ToSql(ActionInfo.InsertCommand(ref date, weekDays - (int)MemoryTree.InsertCommand(ref today)));
                    break;
                case 3:
                    date = ActivityStack.InsertCommand();
                    // ToolbarDictionary first moves the date by a looked-up amount. ActionInfo
                    // then shifts it by minus the difference between DialogQueue's value for today
                    // and a constant; a value of 15 and a constant of 1 give a shift of -14.
                    date = ToolbarDictionary.InsertCommand(ref date, PathLayout.InsertCommand(2364));
                    today = ActivityStack.InsertCommand();
                    sql = ToSql(ActionInfo.InsertCommand(ref date, -(DialogQueue.InsertCommand(ref today) - PathLayout.InsertCommand(2368))));
                    break;
                case 4:
                    date = ActivityStack.InsertCommand();
                    today = ActivityStack.InsertCommand();
                    // The date is first moved back by DeploymentDictionary's value for today.
                    // PluginDesigner then adjusts it by a looked-up amount before it is formatted.
                    date = ActionInfo.InsertCommand(ref date, -DeploymentDictionary.InsertCommand(ref today));
                    sql = ToSql(PluginDesigner.InsertCommand(ref date, PathLayout.InsertCommand(2376)));
                    break;
                default:
                    throw StubType.InsertCommand(ViewConverter.InsertCommand(SolutionCollection.InsertCommand(1570), op.OperatorType.ToString(), SolutionCollection.InsertCommand(1680)));
                    }
                }
            return sql;
            }
        /// <summary>
        /// Entry point of the conversion. A null criteria returns null, not text. Otherwise six
        /// type tests run in order and the first non-null result picks the ToSql overload, so a
        /// node that would pass two tests goes to the earlier one. A node that passes none throws
        /// with its type name.
        /// </summary>
        public static string FilterToWhere(CriteriaOperator FilterCriteria)
            {
            // The object cast makes this a plain reference test and bypasses any == operator the
            // criteria types define.
            if((object)FilterCriteria == null)
                {
                return null;
                }
            string sql = AspectInfo.categoryAvailable;
            if((object)MenuItemFactory.InsertCommand(FilterCriteria) != null)
                {
                sql = ToSql(PictureOptions.InsertCommand(FilterCriteria));
                }
            else if((object)StoreSet.InsertCommand(FilterCriteria) != null)
                {
                sql = ToSql(SymbolEventArgs.InsertCommand(FilterCriteria));
                }
            else if((object)MenuToken.InsertCommand(FilterCriteria) != null)
                {
                sql = ToSql(ControlTable.InsertCommand(FilterCriteria));
                }
            else if((object)RegistryProvider.InsertCommand(FilterCriteria) != null)
                {
                sql = ToSql(MethodLayout.InsertCommand(FilterCriteria));
                }
            else if((object)BaseLibNet2020.DriveType.InsertCommand(FilterCriteria) != null)
                {
                sql = ToSql(BookmarkCollection.InsertCommand(FilterCriteria));
                }
            else if((object)AddinSet.InsertCommand(FilterCriteria) != null)
                {
                sql = ToSql(PictureStack.InsertCommand(FilterCriteria));
                }
            else
                {
                throw StubType.InsertCommand(ViewConverter.InsertCommand(SolutionCollection.InsertCommand(1723), IconInfo.InsertCommand(FormInvoker.FreeProject(FilterCriteria)), SolutionCollection.InsertCommand(1556)));
                }
            return sql;
            }
		/// <summary>
		/// Walks every BaseEdit that ControlUti.GetControlsOfType finds under Parent and hands each
		/// one to QueueTable with string.Empty. The using block disposes the enumerator even if a
		/// call throws.
		/// </summary>
		public static void ClearErrors(Control Parent)
			{
            using(IEnumerator<BaseEdit> editors = DirectoryLayout.InsertCommand(ControlUti.GetControlsOfType<BaseEdit>(Parent)))
                {
                while(MemoryCollection.InsertCommand(editors))
                    {
                    QueueTable.InsertCommand(PartitionDesigner.InsertCommand(editors), string.Empty);
                    }
                }
			}
        /// <summary>
        /// Saves the dock layout into a memory stream through Condition, lets TreeNodeProvider
        /// prepare the stream with a looked-up value, then reads it back and returns the text from
        /// WindowFactory and ServerSet. The setter below accepts this string as value.
        /// </summary>
        public static string Config(this DockManager dockManager)
            {
            using(MemoryStream stream = CommandSet.InsertCommand())
                {
                Condition.InsertCommand(dockManager, stream);
                TreeNodeProvider.InsertCommand(stream, PathLayout.InsertCommand(2380));
                using(StreamReader reader = ConfigSet.InsertCommand(stream))
                    {
                    return ServerSet.InsertCommand(WindowFactory.InsertCommand(reader));
                    }
                }
            }
        /// <summary>
        /// Loads a string made by the getter. The helper object carries the dock manager into the
        /// version check, which is attached just before the load and removed after it. Every error
        /// is swallowed, so a bad or stale string just returns without any report.
        /// </summary>
        public static void Config(this DockManager dockManager, string value)
            {
            AssemblyAttribute assemblyAttribute = new AssemblyAttribute();
            assemblyAttribute.dockManager = dockManager;
            // When CommandToken accepts the value, the call ends before any stream or handler is
            // created.
            if(CommandToken.InsertCommand(value))
                {
                return;
                }
            try
                {
                using(MemoryStream stream = CommandSet.InsertCommand())
                    {
                    using(StreamWriter writer = FunctionToken.InsertCommand(stream))
                        {
                        DatabaseConverter.InsertCommand(writer, QueueStream.InsertCommand(value));
                        MemoryOptions.InsertCommand(writer);
                        TreeNodeProvider.InsertCommand(stream, PathLayout.InsertCommand(2384));
                        try
                            {
                            // The inner catch keeps a failed load from skipping the handler
                            // removal below.
                            ActivityContext.InsertCommand(VectorProvider.InsertCommand(assemblyAttribute.dockManager), PathLayout.InsertCommand(2388) != 0);
                            BitmapEditor.InsertCommand(assemblyAttribute.dockManager, new LayoutAllowEventHandler(assemblyAttribute.AllowSameVersion));
                            BuilderQueue.InsertCommand(assemblyAttribute.dockManager, stream);
                            }
                        catch
                            {
                            }
                        // A new delegate over the same target and method compares equal to the
                        // first one. This line therefore removes the handler that BitmapEditor was
                        // given, provided BitmapEditor subscribed it to BeforeLoadLayout.
                        assemblyAttribute.dockManager.BeforeLoadLayout -= new LayoutAllowEventHandler(assemblyAttribute.AllowSameVersion);
                        }
                    }
                }
            catch
                {
                }
            }
        /// <summary>
        /// Same save sequence as the dock manager getter, with ConfigLoader writing the grid
        /// layout.
        /// </summary>
        public static string Config(this PropertyGridControl grid)
            {
            using(MemoryStream stream = CommandSet.InsertCommand())
                {
                ConfigLoader.InsertCommand(grid, stream);
                TreeNodeProvider.InsertCommand(stream, PathLayout.InsertCommand(2392));
                using(StreamReader reader = ConfigSet.InsertCommand(stream))
                    {
                    return ServerSet.InsertCommand(WindowFactory.InsertCommand(reader));
                    }
                }
            }
        /// <summary>
        /// Mirrors the dock manager setter for a PropertyGridControl. SelectionEventArgs attaches
        /// the version check, BitmapStack does the load, and the handler is removed from
        /// BeforeLoadLayout afterwards. Unlike the dock version, no extra flag is set on the
        /// control before loading.
        /// </summary>
        public static void Config(this PropertyGridControl grid, string value)
            {
            PathAttribute pathAttribute = new PathAttribute();
            pathAttribute.grid = grid;
            if(CommandToken.InsertCommand(value))
                {
                return;
                }
            try
                {
                using(MemoryStream stream = CommandSet.InsertCommand())
                    {
                    using(StreamWriter writer = FunctionToken.InsertCommand(stream))
                        {
                        DatabaseConverter.InsertCommand(writer, QueueStream.InsertCommand(value));
                        MemoryOptions.InsertCommand(writer);
                        TreeNodeProvider.InsertCommand(stream, PathLayout.InsertCommand(2396));
                        try
                            {
                            SelectionEventArgs.InsertCommand(pathAttribute.grid, new LayoutAllowEventHandler(pathAttribute.AllowSameVersion));
                            BitmapStack.InsertCommand(pathAttribute.grid, stream);
                            }
                        catch
                            {
                            }
                        pathAttribute.grid.BeforeLoadLayout -= new LayoutAllowEventHandler(pathAttribute.AllowSameVersion);
                        }
                    }
                }
            catch
                {
                }
            }
        /// <summary>
        /// Walks the ribbon three levels deep. It passes the ribbon, each page and each group to
        /// ResourceService with a looked-up flag. For every item link in every group it replaces
        /// two values: the link's own value through PaneStream and its item's value through
        /// OutlineDesigner. DiskSet rebuilds each one from the current value, two looked-up flags
        /// and AspectInfo.categoryAvailable.
        /// </summary>
        public static void Delocalize(this RibbonControl ribbon)
            {
            ResourceService.InsertCommand(ribbon, PathLayout.InsertCommand(2400) != 0);
            IEnumerator pages = XmlFileStack.InsertCommand(TemplateSite.InsertCommand(ribbon));
            try
                {
                while(MemoryCollection.InsertCommand(pages))
                    {
                    RibbonPage page = EmulatorEditor.InsertCommand(CommandHelper.InsertCommand(pages));
                    ResourceService.InsertCommand(page, PathLayout.InsertCommand(2404) != 0);
                    IEnumerator groups = XmlFileStack.InsertCommand(ProjectEventArgs.InsertCommand(page));
                    try
                        {
                        while(MemoryCollection.InsertCommand(groups))
                            {
                            RibbonPageGroup group = ReferenceConverter.InsertCommand(CommandHelper.InsertCommand(groups));
                            ResourceService.InsertCommand(group, PathLayout.InsertCommand(2408) != 0);
                            // Links come from MenuContext for the group and are enumerated through
                            // ControlContext, not through XmlFileStack as pages and groups are.
                            IEnumerator links = ControlContext.InsertCommand(MenuContext.InsertCommand(group));
                            try
                                {
                                while(MemoryCollection.InsertCommand(links))
                                    {
                                    BarItemLink link = BuilderScope.InsertCommand(CommandHelper.InsertCommand(links));
                                    PaneStream.InsertCommand(link, DiskSet.InsertCommand(XmlFileContext.InsertCommand(link), PathLayout.InsertCommand(2412) != 0, PathLayout.InsertCommand(2416) != 0, AspectInfo.categoryAvailable));
                                    OutlineDesigner.InsertCommand(PartitionTree.InsertCommand(link), DiskSet.InsertCommand(StubInfo.InsertCommand(PartitionTree.InsertCommand(link)), PathLayout.InsertCommand(2420) != 0, PathLayout.InsertCommand(2424) != 0, AspectInfo.categoryAvailable));
                                    }
                                }
                            finally
                                {
                                // Each level disposes its enumerator in its own finally, and only
                                // when the enumerator converts to IDisposable. An inner failure
                                // therefore still releases the enumerators of all outer levels as
                                // the exception unwinds.
                                IDisposable disposable;
                                disposable = Connection.InsertCommand(links);
                                if(disposable != null)
                                    {
                                    PackageStack.InsertCommand(disposable);
                                    }
                                }
                            }
                        }
                    finally
                        {
                        IDisposable disposable;
                        disposable = Connection.InsertCommand(groups);
                        if(disposable != null)
                            {
                            PackageStack.InsertCommand(disposable);
                            }
                        }
                    }
                }
            finally
                {
                IDisposable disposable;
                disposable = Connection.InsertCommand(pages);
                if(disposable != null)
                    {
                    PackageStack.InsertCommand(disposable);
                    }
                }
            }
        /// <summary>
        /// Paints a skin element and an optional caption inside rectangle on e's graphics. The
        /// element info gets a rectangle of the target's size and goes to MethodList together with
        /// bounds. FunctionList then gives the size of an off-screen bitmap, the element is drawn
        /// into that bitmap, and the bitmap is drawn at bounds. The caption goes inside the
        /// rectangle shrunk by padding. Everything after the image lookup sits in a catch-all, so a
        /// painting error ends drawing silently with whatever was already drawn.
        /// </summary>
        public static void FillGroup(SkinElement skinElement, Font font, string text, Rectangle rectangle, StringAlignment alignment, Padding padding, PaintEventArgs e)
            {
            // A null element draws nothing, not even the caption.
            if(skinElement == null)
                {
                return;
                }
            Skin skin = ActivatorInfo.InsertCommand(skinElement);
            SkinImage image = ConditionDictionary.InsertCommand(skinElement);
            // NodeEditor runs on the element's image only when the element has one.
            if(image != null)
                {
                NodeEditor.InsertCommand(image);
                }
        try
            {
                Rectangle bounds = rectangle;
                SkinElementInfo info = OptionsInfo.InsertCommand(skinElement);
                // Only the rectangle's size is kept here; two looked-up constants give the origin.
                // bounds keeps the original position for drawing the bitmap later.
                MenuItemContext.InsertCommand(info, new Rectangle(new Point(PathLayout.InsertCommand(2428), PathLayout.InsertCommand(2432)), new Size(PluginService.InsertCommand(ref bounds), FileContext.InsertCommand(ref bounds))));
                MethodList.InsertCommand(ClientDesigner.InsertCommand(e), SymbolAttribute.InsertCommand(), info, bounds);
                Rectangle imageBounds = FunctionList.InsertCommand(info);
                int width = PluginService.InsertCommand(ref imageBounds);
                imageBounds = FunctionList.InsertCommand(info);
                Bitmap bitmap = BaseLibNet2020.Window.InsertCommand(width, FileContext.InsertCommand(ref imageBounds));
                try
                    {
                    Graphics graphics = DirectoryQueue.InsertCommand(bitmap);
                    try
                        {
                        // Nested finally blocks dispose the cache, the graphics and the bitmap in
                        // reverse order of creation. The bitmap is drawn onto e only after its
                        // graphics and cache have been released.
                        DevExpress.Utils.Drawing.GraphicsCache cache = ImageSerializer.InsertCommand(graphics);
                        try
                            {
                            GroupAttribute.InsertCommand(cache, SymbolAttribute.InsertCommand(), info);
                            }
                        finally
                            {
                            if(cache != null)
                                {
                                PackageStack.InsertCommand(cache);
                                }
                            }
                        }
                    finally
                        {
                        if(graphics != null)
                            {
                            PackageStack.InsertCommand(graphics);
                            }
                        }
                    NodeProvider.InsertCommand(ClientDesigner.InsertCommand(e), bitmap, bounds);
                    }
                finally
                    {
                    if(bitmap != null)
                        {
                        PackageStack.InsertCommand(bitmap);
                        }
                    }
                // CommandToken decides whether there is a caption. When it returns true, no
                // StringFormat is created and nothing more is drawn.
                if(!CommandToken.InsertCommand(text))
                    {
                    StringFormat format = DialogLayout.InsertCommand();
                    try
                        {
                        TemplateEventArgs.InsertCommand(format, (StringAlignment)PathLayout.InsertCommand(2436));
                        ResourceSite.InsertCommand(format, alignment);
                        Rectangle textBounds = default(Rectangle);
                        // Each side moves inward by one padding part: x and y each grow by a part,
                        // and width and height each shrink by a part. With x 10, width 100, and
                        // parts of 4 for x and 6 for width, the text starts at 14 and is 94 wide.
                        SelectionFactory.InsertCommand(ref textBounds, BaseLibNet2020.View.InsertCommand(ref rectangle) + AddinInfo.InsertCommand(ref padding), ProcessLayout.InsertCommand(ref rectangle) + Drive.InsertCommand(ref padding), PluginService.InsertCommand(ref rectangle) - LineTree.InsertCommand(ref padding), FileContext.InsertCommand(ref rectangle) - DomainQueue.InsertCommand(ref padding));
                        Color foreColor = ComponentSite.InsertCommand(AssistantResolver.InsertCommand(skinElement));
                        // Two fallbacks run in order. When NodeTree flags the skin's color, it is
                        // replaced by a color built from GroupStack through a chain of lookups and
                        // a named entry. When OutlineConverter then flags the result, ClientQueue
                        // resolves the element's color from the skin. The second test sees the
                        // first replacement.
                        if(NodeTree.InsertCommand(ref foreColor))
                            {
                            foreColor = ComponentConverter.InsertCommand(ToolbarCollection.InsertCommand(SelectionLoader.InsertCommand(DockingPaneConverter.InsertCommand(GroupStack.InsertCommand()))), SolutionCollection.InsertCommand(1128));
                            }
                        if(OutlineConverter.InsertCommand(ref foreColor))
                            {
                            foreColor = ClientQueue.InsertCommand(skin, ComponentSite.InsertCommand(AssistantResolver.InsertCommand(skinElement)));
                            }
                        QueueConverter.InsertCommand(ClientDesigner.InsertCommand(e), text, font, TreeNodeType.InsertCommand(foreColor), PartitionEventArgs.InsertCommand(textBounds), format);
                        }
                    finally
                        {
                        if(format != null)
                            {
                            PackageStack.InsertCommand(format);
                            }
                         }       
                    }
                }
            catch
                {
                }
            }
		/// <summary>
		/// Maps false and true to two looked-up BarItemVisibility values; there is no third
		/// outcome.
		/// </summary>
		public static BarItemVisibility ToBarVisibility(this bool visible)
			{
			if(!visible)
				{
				return (BarItemVisibility)PathLayout.InsertCommand(2440);
				}
			return (BarItemVisibility)PathLayout.InsertCommand(2444);
			}
        /// <summary>
        /// There are three outcomes. Near gets one looked-up value, the alignment equal to a
        /// looked-up constant gets a second, and every other StringAlignment gets a third.
        /// </summary>
        public static DevExpress.Utils.HorzAlignment ToHorzAlignment(this System.Drawing.StringAlignment align)
            {
            if(align != StringAlignment.Near)
                {
                if((int)align != PathLayout.InsertCommand(2448))
                    {
                    return (HorzAlignment)PathLayout.InsertCommand(2452);
                    }
                return (HorzAlignment)PathLayout.InsertCommand(2456);
                }
            return (HorzAlignment)PathLayout.InsertCommand(2460);
            }
        /// <summary>
        /// Subscribed only around the file load in RestoreLayoutFromXmlOrReset. When that load
        /// raises the upgrade event, it sets restorePrevious to a looked-up value, and the caller
        /// checks that value to decide whether to reload the previous layout.
        /// </summary>
        private static void OnLayoutUpgrade(object sender, LayoutUpgradeEventArgs e)
            {
            restorePrevious = PathLayout.InsertCommand(2464) != 0;			
            }
        /// <summary>
        /// Loads filename into dockManager. It first saves the current layout to a path from
        /// AspectManager, and reloads that layout when OnLayoutUpgrade changes restorePrevious
        /// during the load. Errors while saving or loading are swallowed. The finally releases the
        /// lock only when PackageEditor reported taking it.
        /// </summary>
        public static void RestoreLayoutFromXmlOrReset(this DockManager dockManager, string filename)
			{
			object lockObject = layoutLock;
			bool lockTaken = PathLayout.InsertCommand(2468) != 0;
			try
				{
				PackageEditor.InsertCommand(lockObject, ref lockTaken);
				// The flag is reset under the lock before every restore, so a value left by an
				// earlier restore's upgrade event cannot carry over.
				restorePrevious = PathLayout.InsertCommand(2472) != 0;
				string previousLayout = AspectManager.InsertCommand();
				try
					{					
					EditorHelper.InsertCommand(dockManager, previousLayout);
					// The handler is passed to SymbolFactory just before the file load and to
					// ActionResolver right after it, both before restorePrevious is checked for
					// the reload.
					SymbolFactory.InsertCommand(dockManager, new LayoutUpgradeEventHandler(OnLayoutUpgrade));
					TreeNodeQueue.InsertCommand(dockManager, filename);						
					ActionResolver.InsertCommand(dockManager, new LayoutUpgradeEventHandler(OnLayoutUpgrade));
					if(restorePrevious)
                        {
                        TreeNodeQueue.InsertCommand(dockManager, previousLayout);
						}					
					}
				catch
					{
					}
				// Runs after a failed load too, so the temporary file never stays.
				PartitionStream.InsertCommand(previousLayout);
				}
			finally
				{
				if(lockTaken)
					{
					ConnectionHelper.InsertCommand(lockObject);
					}
				}
			}

		private sealed partial class AssemblyAttribute
			{
            /// <summary>
            /// Must be set before AllowSameVersion is attached: the handler reads it on each call,
            /// and a null value would make it throw.
            /// </summary>
            public DockManager dockManager;

        public AssemblyAttribute()
            {
            }

            /// <summary>Lets the layout load only when it was saved under the dock manager's own version.</summary>
            internal void AllowSameVersion(object sender, LayoutAllowEventArgs e) => e.Allow = e.PreviousVersion == dockManager.LayoutVersion;
        }
		private sealed partial class PathAttribute
			{
            /// <summary>
            /// Plays the same role as the dock manager field: AllowSameVersion reads it during the
            /// grid load, so it must be set first.
            /// </summary>
            public PropertyGridControl grid;

            public PathAttribute()
				{
				}

            /// <summary>Lets the layout load only when it was saved under the grid's own version.</summary>
            internal void AllowSameVersion(object sender, LayoutAllowEventArgs e) => e.Allow = e.PreviousVersion == grid.LayoutVersion;
			}
		}
	}
