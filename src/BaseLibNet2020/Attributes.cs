/*
 * Holds a long run of sealed classes, each declaring a static field; the readonly ones have no
 * initializer and there is no static constructor, so they hold null for good. Many classes also
 * expose one or two static methods, each a single expression that hands its arguments to a
 * WinForms, DevExpress, reflection, XML or TeltaZo member and returns that member's result.
 * Exceptions from the underlying member reach the caller unchanged. No state passes between the
 * methods. The only values that change are held in a few non-readonly static slots (an enumerator,
 * a FieldInfo, a GroupControl and others) that start null and are shared by all code in the
 * assembly.
 */
namespace BaseLibNet2020 {
    /// <summary>
    /// InsertCommand returns its argument as an int, so the number comes from an implicit
    /// conversion that the NullValue type must supply for this to compile. Nothing else is done
    /// with the value.
    /// </summary>
    internal sealed class PathDesigner {
        /// <summary>
        /// Readonly static with no initializer, and the class has no static constructor, so it is
        /// null for the life of the process. The same holds for each readonly field of this shape
        /// below, childAddress ones included. Reading it never throws, but any member access
        /// through it does.
        /// </summary>
        internal static readonly PathDesigner categoryAvailable;
        /// <summary>Reads the Defs.Null marker as an int.</summary>
        internal static int InsertCommand(TeltaZo.Defs.NullValue categoryAvailable) => categoryAvailable;
    }
    internal sealed class PathDictionary {
        protected internal static readonly PathDictionary categoryAvailable;
    }
    internal sealed class PathEditor {
        internal static readonly PathEditor categoryAvailable;
    }
    /// <summary>
    /// InsertCommand writes LineVisible on the given label in one step. A null label throws
    /// NullReferenceException before anything changes.
    /// </summary>
    internal sealed class PathEventArgs {
        protected internal static readonly PathEventArgs categoryAvailable;
        /// <summary>Shows or hides the line drawn by a label.</summary>
        internal static void InsertCommand(DevExpress.XtraEditors.LabelControl categoryAvailable, bool value) => categoryAvailable.LineVisible = value;
    }
    internal sealed class PathFactory {
        protected internal static readonly PathFactory categoryAvailable;
    }
    internal sealed class PathHelper {
        protected internal static readonly PathHelper categoryAvailable;
    }
    /// <summary>
    /// Setting Control.Text raises TextChanged when the value differs from the current one. On a
    /// Form the text is the caption bar title.
    /// </summary>
    internal sealed class PathInfo {
        protected internal static readonly PathInfo categoryAvailable;
        /// <summary>Sets the text of the control.</summary>
        internal static void InsertCommand(System.Windows.Forms.Control categoryAvailable, string text) => categoryAvailable.Text = text;
    }
    internal sealed class PathInvoker {
        protected internal static readonly PathInvoker categoryAvailable;
    }
    /// <summary>
    /// Control.Enabled reads false when the control itself or any of its parents is disabled. A
    /// true result therefore means the whole parent chain is enabled. The childAddress field, like
    /// categoryAvailable, stays null.
    /// </summary>
    internal sealed class PathManager {
        internal static readonly PathManager categoryAvailable;

        protected internal static readonly PathManager childAddress;
        /// <summary>Tells whether the control is enabled.</summary>
        internal static bool InsertCommand(System.Windows.Forms.Control categoryAvailable) => categoryAvailable.Enabled;
    }
    /// <summary>
    /// The List indexer throws ArgumentOutOfRangeException when index is negative or not below
    /// Count. With three rows, indexes 0 to 2 work and 3 throws.
    /// </summary>
    internal sealed class PathOptions {
        protected internal static readonly PathOptions categoryAvailable;
        /// <summary>Gives the row at the index of the list.</summary>
        internal static TeltaZo.AutoFieldsControl.ProjectQueue InsertCommand(System.Collections.Generic.List<TeltaZo.AutoFieldsControl.ProjectQueue> categoryAvailable, int index) => categoryAvailable[index];
    }
    internal sealed class PathProvider {
        protected internal static readonly PathProvider categoryAvailable;
    }
    internal sealed class PathQueue {
        internal static readonly PathQueue categoryAvailable;
    }
    internal sealed class PathResolver {
        protected internal static readonly PathResolver categoryAvailable;
    }
    /// <summary>
    /// The object is cast to ISupportInitialize before BeginInit runs. An object that doesn't
    /// implement that interface throws InvalidCastException, and a null passes the cast and then
    /// throws NullReferenceException. This call only begins the batch: the component stays in its
    /// initializing state until that interface's EndInit is called on it.
    /// </summary>
    internal sealed class PathScope {
        protected internal static readonly PathScope categoryAvailable;
        /// <summary>Starts the initialization of a component.</summary>
        internal static void InsertCommand(object categoryAvailable) => ((System.ComponentModel.ISupportInitialize)categoryAvailable).BeginInit();
    }
    internal sealed class PathSerializer {
        protected internal static readonly PathSerializer categoryAvailable;
    }
    internal sealed class PathService {
        protected internal static readonly PathService categoryAvailable;
    }
    internal sealed class PathSet {
        internal static readonly PathSet categoryAvailable;
    }
    /// <summary>
    /// Form.Show returns at once and leaves the form modeless, so the caller keeps running while
    /// the form is open. Calling it on a disposed form throws ObjectDisposedException.
    /// </summary>
    internal sealed class PathSettings {
        protected internal static readonly PathSettings categoryAvailable;
        /// <summary>Shows the form.</summary>
        internal static void InsertCommand(System.Windows.Forms.Form categoryAvailable) => categoryAvailable.Show();
    }
    internal sealed class PathSite {
        /// <summary>
        /// Writable static slot typed as a DevExpress GroupControl rather than as the holder's own
        /// type. It starts as null, and any code in the assembly can read or replace it, so its
        /// value is whichever control was stored last.
        /// </summary>
        internal static DevExpress.XtraEditors.GroupControl categoryAvailable;
    }
    internal sealed class PathStack {
        protected internal static readonly PathStack categoryAvailable;
    }
    internal sealed class PathStream {
        internal static readonly PathStream categoryAvailable;
    }
    internal sealed class PathToken {
        protected internal static readonly PathToken categoryAvailable;
    }
    internal sealed class PathTree {
        internal static readonly PathTree categoryAvailable;
    }
    internal sealed class PathType {
        internal static readonly PathType categoryAvailable;
    }
    internal sealed class Picture {
        protected internal static readonly Picture categoryAvailable;
    }
    internal sealed class PictureCollection {
        internal static readonly PictureCollection categoryAvailable;
    }
    internal sealed class PictureContext {
        protected internal static readonly PictureContext categoryAvailable;
    }
    /// <summary>
    /// Type.GetProperty(string) matches the name case-sensitively among public properties, static
    /// ones included. It throws AmbiguousMatchException when more than one matches, for example
    /// overloaded indexers that all carry the name Item. A null name throws ArgumentNullException.
    /// </summary>
    internal sealed class PictureConverter {
        protected internal static readonly PictureConverter categoryAvailable;
        /// <summary>Looks up a public instance property of the type by name; null when there is none.</summary>
        internal static System.Reflection.PropertyInfo InsertCommand(System.Type categoryAvailable, string name) => categoryAvailable.GetProperty(name);
    }
    internal sealed class PictureDesigner {
        internal static readonly PictureDesigner categoryAvailable;
    }
    internal sealed class PictureDictionary {
        internal static readonly PictureDictionary categoryAvailable;
    }
    internal sealed class PictureEditor {
        protected internal static readonly PictureEditor categoryAvailable;
    }
    internal sealed class PictureEventArgs {
        protected internal static readonly PictureEventArgs categoryAvailable;
    }
    internal sealed class PictureHelper {
        internal static readonly PictureHelper categoryAvailable;
    }
    /// <summary>
    /// The same range rule as PathOptions applies: index must be at least 0 and below Count. The
    /// element that comes back may itself be null, since a List of strings accepts null entries.
    /// </summary>
    internal sealed class PictureInfo {
        protected internal static readonly PictureInfo categoryAvailable;
        /// <summary>Gives the string at the index of the list.</summary>
        internal static string InsertCommand(System.Collections.Generic.List<string> categoryAvailable, int index) => categoryAvailable[index];
    }
    internal sealed class PictureInvoker {
        internal static readonly PictureInvoker categoryAvailable;
    }
    internal sealed class PictureLayout {
        protected internal static readonly PictureLayout categoryAvailable;
    }
    internal sealed class PictureList {
        protected internal static readonly PictureList categoryAvailable;
    }
    internal sealed class PictureManager {
        protected internal static readonly PictureManager categoryAvailable;
    }
    /// <summary>
    /// Empty entries are kept: "a,,b" split on ',' gives "a", "" and "b". A text that contains no
    /// separator comes back as a one-element array holding the whole text. A null or empty
    /// separator array splits on white space instead.
    /// </summary>
    internal sealed class PictureProvider {
        protected internal static readonly PictureProvider categoryAvailable;
        /// <summary>Splits the text at any of the separators.</summary>
        internal static string[] InsertCommand(string categoryAvailable, char[] separators) => categoryAvailable.Split(separators);
    }
    internal sealed class PictureResolver {
        internal static readonly PictureResolver categoryAvailable;
    }
    internal sealed class PictureScope {
        protected internal static readonly PictureScope categoryAvailable;
    }
    internal sealed class PictureSerializer {
        internal static readonly PictureSerializer categoryAvailable;
    }
    internal sealed class PictureSet {
        internal static readonly PictureSet categoryAvailable;
    }
    /// <summary>
    /// GC.KeepAlive does no work beyond marking its argument as reachable up to this call. The
    /// string tables therefore cannot be collected earlier in the caller's method, even if the
    /// caller stops using them before this point. A null argument is accepted.
    /// </summary>
    internal sealed class PictureSettings {
        internal static readonly PictureSettings categoryAvailable;
        /// <summary>Keeps the string tables reachable up to this call.</summary>
        internal static void InsertCommand(TeltaZo.Resources.LanguageClass categoryAvailable) => System.GC.KeepAlive(categoryAvailable);
    }
    internal sealed class PictureSite {
        protected internal static readonly PictureSite categoryAvailable;
    }
    internal sealed class PictureStream {
        protected internal static readonly PictureStream categoryAvailable;
    }
    internal sealed class PictureTable {
        internal static readonly PictureTable categoryAvailable;
    }
    internal sealed class PictureToken {
        protected internal static readonly PictureToken categoryAvailable;
    }
    /// <summary>
    /// PerformLayout runs layout for the control and its children right away. While SuspendLayout
    /// is in effect on the control, no layout pass happens here. The childAddress field stays null.
    /// </summary>
    internal sealed class PictureTree {
        protected internal static readonly PictureTree categoryAvailable;

        internal static readonly PictureTree childAddress;
        /// <summary>Lays the control out again.</summary>
        internal static void InsertCommand(System.Windows.Forms.Control categoryAvailable) => categoryAvailable.PerformLayout();
    }
    internal sealed class PictureType {
        protected internal static readonly PictureType categoryAvailable;
    }
    /// <summary>
    /// GetString looks the name up for the current UI culture, falling back toward the neutral
    /// resources. It gives null when no resource has that name. A resource that exists but is not a
    /// string throws InvalidOperationException.
    /// </summary>
    internal sealed class Plugin {
        protected internal static readonly Plugin categoryAvailable;
        /// <summary>Reads a string resource by name.</summary>
        internal static string InsertCommand(System.ComponentModel.ComponentResourceManager categoryAvailable, string name) => categoryAvailable.GetString(name);
    }
    internal sealed class PluginAttribute {
        protected internal static readonly PluginAttribute categoryAvailable;
    }
    internal sealed class PluginCollection {
        protected internal static readonly PluginCollection categoryAvailable;
    }
    internal sealed class PluginContext {
        protected internal static readonly PluginContext categoryAvailable;
    }
    internal sealed class PluginConverter {
        protected internal static readonly PluginConverter categoryAvailable;
    }
    /// <summary>
    /// The date is passed by ref, but AddMonths leaves it unchanged and returns a new value. The
    /// day is clamped to the target month's length: 31 January plus one month gives 28 February, or
    /// 29 in a leap year. Results outside DateTime's range throw ArgumentOutOfRangeException.
    /// </summary>
    internal sealed class PluginDesigner {
        internal static readonly PluginDesigner categoryAvailable;
        /// <summary>Adds a number of months to the date.</summary>
        internal static System.DateTime InsertCommand(ref System.DateTime categoryAvailable, int months) => categoryAvailable.AddMonths(months);
    }
    internal sealed class PluginDictionary {
        internal static readonly PluginDictionary categoryAvailable;
    }
    internal sealed class PluginEditor {
        protected internal static readonly PluginEditor categoryAvailable;
    }
    internal sealed class PluginEventArgs {
        internal static readonly PluginEventArgs categoryAvailable;
    }
    internal sealed class PluginFactory {
        internal static readonly PluginFactory categoryAvailable;
    }
    internal sealed class PluginInfo {
        internal static readonly PluginInfo categoryAvailable;
    }
    internal sealed class PluginLayout {
        protected internal static readonly PluginLayout categoryAvailable;
    }
    internal sealed class PluginList {
        protected internal static readonly PluginList categoryAvailable;
    }
    internal sealed class PluginLoader {
        protected internal static readonly PluginLoader categoryAvailable;
    }
    internal sealed class PluginManager {
        internal static readonly PluginManager categoryAvailable;
    }
    internal sealed class PluginOptions {
        protected internal static readonly PluginOptions categoryAvailable;
    }
    /// <summary>
    /// Assigning AcceptButton makes Enter on the form click that button, unless the focused control
    /// consumes Enter itself. Passing null clears it. The childAddress field stays null.
    /// </summary>
    internal sealed class PluginProvider {
        internal static readonly PluginProvider categoryAvailable;

        protected internal static readonly PluginProvider childAddress;
        /// <summary>Sets the button the form presses on Enter.</summary>
        internal static void InsertCommand(System.Windows.Forms.Form categoryAvailable, System.Windows.Forms.IButtonControl button) => categoryAvailable.AcceptButton = button;
    }
    /// <summary>
    /// The flag is set on the repository item rather than on a control, so it governs editing for
    /// whatever editor draws its settings from that item. ProcessService reads the same flag back
    /// through an editor's Properties.
    /// </summary>
    internal sealed class PluginQueue {
        protected internal static readonly PluginQueue categoryAvailable;
        /// <summary>Makes an editor's settings read-only or editable.</summary>
        internal static void InsertCommand(DevExpress.XtraEditors.Repository.RepositoryItem categoryAvailable, bool readOnly) => categoryAvailable.ReadOnly = readOnly;
    }
    /// <summary>
    /// Padding is a struct, so the result is a separate value. Changing its sides does not affect
    /// the control until the value is assigned back to it. RegistrySerializer reads the right side
    /// of such a value.
    /// </summary>
    internal sealed class PluginResolver {
        internal static readonly PluginResolver categoryAvailable;

        protected internal static readonly PluginResolver childAddress;
        /// <summary>Gives the padding of the control.</summary>
        internal static System.Windows.Forms.Padding InsertCommand(System.Windows.Forms.Control categoryAvailable) => categoryAvailable.Padding;
    }
    /// <summary>
    /// Each operand in the collection is a CriteriaOperator. Each one can be turned into SQL text
    /// on its own by ReferenceInfo.InsertCommand.
    /// </summary>
    internal sealed class PluginScope {
        protected internal static readonly PluginScope categoryAvailable;
        /// <summary>Gives the operands of a group operator.</summary>
        internal static DevExpress.Data.Filtering.CriteriaOperatorCollection InsertCommand(DevExpress.Data.Filtering.GroupOperator categoryAvailable) => categoryAvailable.Operands;
    }
    /// <summary>
    /// Only a real null reaches the default. DBNull.Value is not null and makes Convert.ToInt32
    /// throw InvalidCastException. Strings parse with the current culture, and fractional numbers
    /// round to even: 2.5 gives 2, 3.5 gives 4, and -7 with default 0 stays -7. Values beyond the
    /// int range throw OverflowException.
    /// </summary>
    internal sealed class PluginSerializer {
        internal static readonly PluginSerializer categoryAvailable;
        /// <summary>Converts the value to an int; a null value gives the default.</summary>
        internal static int InsertCommand(object categoryAvailable, int defaultValue) => categoryAvailable == null ? defaultValue : System.Convert.ToInt32(categoryAvailable);
    }
    /// <summary>
    /// The rectangle is read in place through ref. Width is not checked and can be negative if the
    /// rectangle was built that way, for example by SelectionFactory with a negative width.
    /// </summary>
    internal sealed class PluginService {
        internal static readonly PluginService categoryAvailable;
        /// <summary>Gives the width of the rectangle.</summary>
        internal static int InsertCommand(ref System.Drawing.Rectangle categoryAvailable) => categoryAvailable.Width;
    }
    internal sealed class PluginSettings {
        internal static readonly PluginSettings categoryAvailable;
    }
    internal sealed class PluginSite {
        protected internal static readonly PluginSite categoryAvailable;
    }
    internal sealed class PluginStream {
        protected internal static readonly PluginStream categoryAvailable;
    }
    internal sealed class PluginTable {
        protected internal static readonly PluginTable categoryAvailable;
    }
    internal sealed class PluginToken {
        protected internal static readonly PluginToken categoryAvailable;
    }
    /// <summary>
    /// A null name throws ArgumentNullException rather than KeyNotFoundException.
    /// ProjectLayout.InsertCommand checks the same dictionary type, so a caller can test a name
    /// with it before reading here.
    /// </summary>
    internal sealed class PluginTree {
        protected internal static readonly PluginTree categoryAvailable;
        /// <summary>Gives the group stored under the name; a missing name throws KeyNotFoundException.</summary>
        internal static TeltaZo.AutoFieldsControl.WindowStack InsertCommand(System.Collections.Generic.Dictionary<string, TeltaZo.AutoFieldsControl.WindowStack> categoryAvailable, string name) => categoryAvailable[name];
    }
    internal sealed class PluginType {
        internal static readonly PluginType categoryAvailable;
    }
    internal sealed class Process {
        protected internal static readonly Process categoryAvailable;
    }
    internal sealed class ProcessAttribute {
        internal static readonly ProcessAttribute categoryAvailable;
    }
    internal sealed class ProcessCollection {
        internal static readonly ProcessCollection categoryAvailable;
    }
    internal sealed class ProcessContext {
        internal static readonly ProcessContext categoryAvailable;
    }
    /// <summary>
    /// Invoking the delegate runs each handler in its invocation list in the order they were added.
    /// An exception in one handler stops the rest. A null delegate throws NullReferenceException,
    /// so a caller with no subscribers must check first.
    /// </summary>
    internal sealed class ProcessDesigner {
        protected internal static readonly ProcessDesigner categoryAvailable;
        /// <summary>Calls an event handler.</summary>
        internal static void InsertCommand(System.EventHandler categoryAvailable, object sender, System.EventArgs e) => categoryAvailable(sender, e);
    }
    internal sealed class ProcessDictionary {
        internal static readonly ProcessDictionary categoryAvailable;
    }
    internal sealed class ProcessEditor {
        protected internal static readonly ProcessEditor categoryAvailable;
    }
    internal sealed class ProcessEventArgs {
        internal static readonly ProcessEventArgs categoryAvailable;
    }
    internal sealed class ProcessFactory {
        protected internal static readonly ProcessFactory categoryAvailable;
    }
    internal sealed class ProcessHelper {
        internal static readonly ProcessHelper categoryAvailable;
    }
    internal sealed class ProcessInvoker {
        internal static readonly ProcessInvoker categoryAvailable;
    }
    /// <summary>
    /// Y grows downward in these coordinates, so it is the top edge. With PluginService's width
    /// read and SelectionFactory's setter, it reads the same Rectangle fields. The struct is read
    /// in place through ref.
    /// </summary>
    internal sealed class ProcessLayout {
        internal static readonly ProcessLayout categoryAvailable;
        /// <summary>Gives the top edge of the rectangle.</summary>
        internal static int InsertCommand(ref System.Drawing.Rectangle categoryAvailable) => categoryAvailable.Y;
    }
    internal sealed class ProcessList {
        internal static readonly ProcessList categoryAvailable;
    }
    internal sealed class ProcessLoader {
        protected internal static readonly ProcessLoader categoryAvailable;
    }
    internal sealed class ProcessManager {
        protected internal static readonly ProcessManager categoryAvailable;
    }
    internal sealed class ProcessOptions {
        protected internal static readonly ProcessOptions categoryAvailable;
    }
    internal sealed class ProcessProvider {
        protected internal static readonly ProcessProvider categoryAvailable;
    }
    internal sealed class ProcessQueue {
        protected internal static readonly ProcessQueue categoryAvailable;
    }
    internal sealed class ProcessResolver {
        protected internal static readonly ProcessResolver categoryAvailable;
    }
    internal sealed class ProcessScope {
        internal static readonly ProcessScope categoryAvailable;
    }
    /// <summary>
    /// Each call builds a fresh TeltaZo.TextEdit through its parameterless constructor. Nothing is
    /// cached, so two calls give two distinct editors.
    /// </summary>
    internal sealed class ProcessSerializer {
        internal static readonly ProcessSerializer categoryAvailable;
        /// <summary>Creates a text editor.</summary>
        internal static TeltaZo.TextEdit InsertCommand() => new TeltaZo.TextEdit();
    }
    /// <summary>
    /// The flag is read from the editor's Properties, its repository item. It therefore reports the
    /// same setting that PluginQueue.InsertCommand writes when given that item.
    /// </summary>
    internal sealed class ProcessService {
        internal static readonly ProcessService categoryAvailable;
        /// <summary>Tells whether the editor is read-only.</summary>
        internal static bool InsertCommand(DevExpress.XtraEditors.BaseEdit categoryAvailable) => categoryAvailable.Properties.ReadOnly;
    }
    internal sealed class ProcessSet {
        protected internal static readonly ProcessSet categoryAvailable;
    }
    internal sealed class ProcessSite {
        protected internal static readonly ProcessSite categoryAvailable;
    }
    internal sealed class ProcessStack {
        internal static readonly ProcessStack categoryAvailable;
    }
    internal sealed class ProcessStream {
        protected internal static readonly ProcessStream categoryAvailable;
    }
    internal sealed class ProcessTable {
        protected internal static readonly ProcessTable categoryAvailable;
    }
    internal sealed class ProcessToken {
        protected internal static readonly ProcessToken categoryAvailable;
    }
    internal sealed class ProcessTree {
        protected internal static readonly ProcessTree categoryAvailable;
    }
    internal sealed class ProcessType {
        internal static readonly ProcessType categoryAvailable;

        protected internal static readonly ProcessType childAddress;
    }
    /// <summary>
    /// TableName comes from the TeltaZo.IRField interface. ServerDesigner.InsertCommand reads
    /// FieldName from the same interface, so the two together name a field and its table.
    /// </summary>
    internal sealed class Project {
        protected internal static readonly Project categoryAvailable;
        /// <summary>Gives the table name of a data field.</summary>
        internal static string InsertCommand(TeltaZo.IRField categoryAvailable) => categoryAvailable.TableName;
    }
    internal sealed class ProjectAttribute {
        protected internal static readonly ProjectAttribute categoryAvailable;
    }
    internal sealed class ProjectCollection {
        /// <summary>
        /// Writable static slot typed as MemoryContext, starting null. Any code in the assembly can
        /// replace it, so all readers share the last stored value.
        /// </summary>
        internal static MemoryContext categoryAvailable;
    }
    internal sealed class ProjectConverter {
        protected internal static readonly ProjectConverter categoryAvailable;
    }
    internal sealed class ProjectDesigner {
        protected internal static readonly ProjectDesigner categoryAvailable;
    }
    internal sealed class ProjectEditor {
        protected internal static readonly ProjectEditor categoryAvailable;
    }
    /// <summary>
    /// Each group in the returned collection can be shown or hidden with the RibbonPageGroup
    /// overload in ResourceService.
    /// </summary>
    internal sealed class ProjectEventArgs {
        protected internal static readonly ProjectEventArgs categoryAvailable;
        /// <summary>Gives the groups of a ribbon page.</summary>
        internal static DevExpress.XtraBars.Ribbon.RibbonPageGroupCollection InsertCommand(DevExpress.XtraBars.Ribbon.RibbonPage categoryAvailable) => categoryAvailable.Groups;
    }
    internal sealed class ProjectFactory {
        internal static readonly ProjectFactory categoryAvailable;
    }
    internal sealed class ProjectHelper {
        protected internal static readonly ProjectHelper categoryAvailable;
    }
    internal sealed class ProjectInfo {
        internal static readonly ProjectInfo categoryAvailable;
    }
    /// <summary>
    /// ContainsKey compares names with the dictionary's own comparer, which is ordinal and
    /// case-sensitive unless the dictionary was built with a different one. A null name throws
    /// ArgumentNullException. A true result means the indexer read in PluginTree will not throw for
    /// that name.
    /// </summary>
    internal sealed class ProjectLayout {
        protected internal static readonly ProjectLayout categoryAvailable;
        /// <summary>Tells whether a group is stored under the name.</summary>
        internal static bool InsertCommand(System.Collections.Generic.Dictionary<string, TeltaZo.AutoFieldsControl.WindowStack> categoryAvailable, string name) => categoryAvailable.ContainsKey(name);
    }
    internal sealed class ProjectLoader {
        internal static readonly ProjectLoader categoryAvailable;
    }
    internal sealed class ProjectManager {
        protected internal static readonly ProjectManager categoryAvailable;
    }
    internal sealed class ProjectOptions {
        protected internal static readonly ProjectOptions categoryAvailable;
    }
    internal sealed class ProjectProvider {
        internal static readonly ProjectProvider categoryAvailable;
    }
    /// <summary>
    /// ChildNodes holds only direct children, with text and comment nodes included alongside
    /// elements. The list is live: nodes added to or removed from the parent show up in it
    /// afterwards. QueueManager.InsertCommand gives an enumerator to walk it.
    /// </summary>
    internal sealed class ProjectResolver {
        protected internal static readonly ProjectResolver categoryAvailable;
        /// <summary>Gives the child nodes of the node.</summary>
        internal static System.Xml.XmlNodeList InsertCommand(System.Xml.XmlNode categoryAvailable) => categoryAvailable.ChildNodes;
    }
    internal sealed class ProjectScope {
        protected internal static readonly ProjectScope categoryAvailable;
    }
    internal sealed class ProjectSerializer {
        protected internal static readonly ProjectSerializer categoryAvailable;

        internal static readonly ProjectSerializer childAddress;
    }
    /// <summary>
    /// Gives the date editor's own repository item. Settings changed on it, such as ReadOnly
    /// through PluginQueue.InsertCommand, apply to that editor.
    /// </summary>
    internal sealed class ProjectService {
        internal static readonly ProjectService categoryAvailable;
        /// <summary>Gives the settings of a date editor.</summary>
        internal static DevExpress.XtraEditors.Repository.RepositoryItemDateEdit InsertCommand(DevExpress.XtraEditors.DateEdit categoryAvailable) => categoryAvailable.Properties;
    }
    internal sealed class ProjectSet {
        protected internal static readonly ProjectSet categoryAvailable;
    }
    internal sealed class ProjectSettings {
        protected internal static readonly ProjectSettings categoryAvailable;
    }
    /// <summary>
    /// Setting ControlBox to false also removes the minimize, maximize and close buttons from the
    /// caption bar. FreeProject is separate: with AllowFocus false the button can still be clicked
    /// but does not take the focus.
    /// </summary>
    internal sealed class ProjectSite {
        internal static readonly ProjectSite categoryAvailable;

        protected internal static readonly ProjectSite childAddress;
        /// <summary>Shows or hides the form's control box.</summary>
        internal static void InsertCommand(System.Windows.Forms.Form categoryAvailable, bool value) => categoryAvailable.ControlBox = value;
        /// <summary>Lets the button take the focus or not.</summary>
        internal static void FreeProject(DevExpress.XtraEditors.SimpleButton categoryAvailable, bool value) => categoryAvailable.AllowFocus = value;
    }
    /// <summary>
    /// rows is read from the attribute with no check, so the count is whatever value the attribute
    /// was given.
    /// </summary>
    internal sealed class ProjectStack {
        protected internal static readonly ProjectStack categoryAvailable;
        /// <summary>Gives the number of text rows of a string field.</summary>
        internal static int InsertCommand(TeltaZo.AutoFieldsControl.StringDefinitionAttribute categoryAvailable) => categoryAvailable.rows;
    }
    internal sealed class ProjectStream {
        protected internal static readonly ProjectStream categoryAvailable;
    }
    /// <summary>
    /// string.Concat treats null as empty: ("a", null, "b", "c") gives "abc". Four nulls give an
    /// empty string, never null.
    /// </summary>
    internal sealed class ProjectTable {
        internal static readonly ProjectTable categoryAvailable;
        /// <summary>Joins four strings.</summary>
        internal static string InsertCommand(string categoryAvailable, string second, string third, string fourth) => string.Concat(categoryAvailable, second, third, fourth);
    }
    internal sealed class ProjectToken {
        protected internal static readonly ProjectToken categoryAvailable;
    }
    internal sealed class ProjectTree {
        internal static readonly ProjectTree categoryAvailable;
    }
    internal sealed class ProjectType {
        protected internal static readonly ProjectType categoryAvailable;
    }
    internal sealed class Queue {
        internal static readonly Queue categoryAvailable;
    }
    internal sealed class QueueAttribute {
        protected internal static readonly QueueAttribute categoryAvailable;
    }
    internal sealed class QueueCollection {
        protected internal static readonly QueueCollection categoryAvailable;
    }
    /// <summary>
    /// All four arguments go to ReflectUti.Label in the same order. Its null handling and
    /// exceptions are the ones the caller sees.
    /// </summary>
    internal sealed class QueueContext {
        internal static readonly QueueContext categoryAvailable;
        /// <summary>Gives the label of a member, through ReflectUti.Label.</summary>
        internal static string InsertCommand(System.Reflection.MemberInfo categoryAvailable, string prefix, bool addMissing, bool reportMissing) => TeltaZo.ReflectUti.Label(categoryAvailable, prefix, addMissing, reportMissing);
    }
    /// <summary>
    /// With a RectangleF, text that doesn't fit is wrapped within bounds and clipped at its edges,
    /// under the rules of format. ResourceSite.InsertCommand sets that format's Alignment. A null
    /// format uses the default layout.
    /// </summary>
    internal sealed class QueueConverter {
        protected internal static readonly QueueConverter categoryAvailable;
        /// <summary>Draws text inside a rectangle.</summary>
        internal static void InsertCommand(System.Drawing.Graphics categoryAvailable, string text, System.Drawing.Font font, System.Drawing.Brush brush, System.Drawing.RectangleF bounds, System.Drawing.StringFormat format) => categoryAvailable.DrawString(text, font, brush, bounds, format);
    }
    internal sealed class QueueDesigner {
        internal static readonly QueueDesigner categoryAvailable;
    }
    internal sealed class QueueDictionary {
        protected internal static readonly QueueDictionary categoryAvailable;
    }
    /// <summary>
    /// Writable static slot typed as TeltaZo.IRWDataField rather than the holder's own type. It
    /// starts as null and is shared across the whole assembly.
    /// </summary>
    internal sealed class QueueEditor {
        internal static TeltaZo.IRWDataField categoryAvailable;
    }
    /// <summary>
    /// FormBorderStyle.None removes the caption bar entirely, so the ControlBox setting from
    /// ProjectSite has nothing visible to act on. The sizable styles let the user resize the form.
    /// </summary>
    internal sealed class QueueEventArgs {
        internal static readonly QueueEventArgs categoryAvailable;

        protected internal static readonly QueueEventArgs childAddress;
        /// <summary>Sets the border style of the form.</summary>
        internal static void InsertCommand(System.Windows.Forms.Form categoryAvailable, System.Windows.Forms.FormBorderStyle style) => categoryAvailable.FormBorderStyle = style;
    }
    internal sealed class QueueFactory {
        internal static readonly QueueFactory categoryAvailable;
    }
    /// <summary>
    /// With the flag on, "&amp;Save" shows as "Save" with the S underlined, and "&amp;&amp;" shows
    /// one ampersand. With it off, every ampersand is drawn as typed.
    /// </summary>
    internal sealed class QueueHelper {
        protected internal static readonly QueueHelper categoryAvailable;
        /// <summary>Makes an ampersand in the label text mark a mnemonic or not.</summary>
        internal static void InsertCommand(DevExpress.XtraEditors.LabelControl categoryAvailable, bool value) => categoryAvailable.UseMnemonic = value;
    }
    internal sealed class QueueInfo {
        internal static readonly QueueInfo categoryAvailable;
    }
    /// <summary>
    /// With AutoHeight off, the editor keeps the height it is given instead of fitting its content.
    /// Like ReadOnly in PluginQueue, the setting sits on the repository item.
    /// </summary>
    internal sealed class QueueInvoker {
        protected internal static readonly QueueInvoker categoryAvailable;
        /// <summary>Lets the editor size its height itself or not.</summary>
        internal static void InsertCommand(DevExpress.XtraEditors.Repository.RepositoryItem categoryAvailable, bool value) => categoryAvailable.AutoHeight = value;
    }
    internal sealed class QueueLayout {
        internal static readonly QueueLayout categoryAvailable;
    }
    /// <summary>
    /// Enum.Parse is case-sensitive in this form and accepts comma-separated names for flag enums.
    /// It also accepts numeric text: "5" parses to value 5 even when no member has it. An unknown
    /// name throws ArgumentException. The result is boxed, so the caller needs a cast.
    /// </summary>
    internal sealed class QueueList {
        internal static readonly QueueList categoryAvailable;
        /// <summary>Parses the name of an enum value.</summary>
        internal static object InsertCommand(System.Type categoryAvailable, string value) => System.Enum.Parse(categoryAvailable, value);
    }
    /// <summary>
    /// The enumerator is non-generic, so each element comes out as object and needs a cast to
    /// XmlNode. The list it walks is the live one from ProjectResolver.
    /// </summary>
    internal sealed class QueueManager {
        protected internal static readonly QueueManager categoryAvailable;
        /// <summary>Gives an enumerator over the nodes.</summary>
        internal static System.Collections.IEnumerator InsertCommand(System.Xml.XmlNodeList categoryAvailable) => categoryAvailable.GetEnumerator();
    }
    internal sealed class QueueOptions {
        protected internal static readonly QueueOptions categoryAvailable;
    }
    /// <summary>
    /// Assigning CancelButton makes Escape on the form click that button. Passing null clears it.
    /// The childAddress field stays null.
    /// </summary>
    internal sealed class QueueQueue {
        internal static readonly QueueQueue categoryAvailable;

        protected internal static readonly QueueQueue childAddress;
        /// <summary>Sets the button the form presses on Escape.</summary>
        internal static void InsertCommand(System.Windows.Forms.Form categoryAvailable, System.Windows.Forms.IButtonControl button) => categoryAvailable.CancelButton = button;
    }
    internal sealed class QueueResolver {
        protected internal static readonly QueueResolver categoryAvailable;
    }
    internal sealed class QueueScope {
        internal static readonly QueueScope categoryAvailable;
    }
    internal sealed class QueueService {
        internal static readonly QueueService categoryAvailable;
    }
    internal sealed class QueueSet {
        protected internal static readonly QueueSet categoryAvailable;
    }
    internal sealed class QueueSettings {
        protected internal static readonly QueueSettings categoryAvailable;
    }
    /// <summary>
    /// Size is given in the font's own Unit: a font made in points reports points, and one made in
    /// pixels reports pixels. SizeInPoints gives points whatever the unit.
    /// </summary>
    internal sealed class QueueSite {
        protected internal static readonly QueueSite categoryAvailable;
        /// <summary>Gives the size of the font in its unit.</summary>
        internal static float InsertCommand(System.Drawing.Font categoryAvailable) => categoryAvailable.Size;
    }
    /// <summary>
    /// string.ToString returns the same instance, so the result equals the input. A null argument
    /// throws NullReferenceException rather than passing through. ServerSet.InsertCommand does the
    /// same on the read side.
    /// </summary>
    internal sealed class QueueStream {
        internal static readonly QueueStream categoryAvailable;
        /// <summary>Gives the layout text to write.</summary>
        internal static string InsertCommand(string categoryAvailable) => categoryAvailable.ToString();
    }
    /// <summary>
    /// The text appears with the editor's error icon. An empty text clears the error display.
    /// </summary>
    internal sealed class QueueTable {
        protected internal static readonly QueueTable categoryAvailable;
        /// <summary>Sets the error text shown by the editor.</summary>
        internal static void InsertCommand(DevExpress.XtraEditors.BaseEdit categoryAvailable, string text) => categoryAvailable.ErrorText = text;
    }
    internal sealed class QueueTree {
        internal static readonly QueueTree categoryAvailable;
    }
    internal sealed class QueueType {
        internal static readonly QueueType categoryAvailable;
    }
    internal sealed class Reference {
        protected internal static readonly Reference categoryAvailable;
    }
    internal sealed class ReferenceAttribute {
        internal static readonly ReferenceAttribute categoryAvailable;
    }
    internal sealed class ReferenceCollection {
        protected internal static readonly ReferenceCollection categoryAvailable;
    }
    internal sealed class ReferenceContext {
        internal static readonly ReferenceContext categoryAvailable;
    }
    internal sealed class ReferenceDesigner {
        protected internal static readonly ReferenceDesigner categoryAvailable;
    }
    /// <summary>
    /// Add builds a new link for the item and appends it to the collection, such as the one
    /// RegistryDesigner returns for a popup menu. Adding one item twice gives two links to it.
    /// </summary>
    internal sealed class ReferenceDictionary {
        protected internal static readonly ReferenceDictionary categoryAvailable;
        /// <summary>Adds a link to the item and gives the link.</summary>
        internal static DevExpress.XtraBars.BarItemLink InsertCommand(DevExpress.XtraBars.BarItemLinkCollection categoryAvailable, DevExpress.XtraBars.BarItem item) => categoryAvailable.Add(item);
    }
    internal sealed class ReferenceEditor {
        internal static readonly ReferenceEditor categoryAvailable;
    }
    internal sealed class ReferenceEventArgs {
        protected internal static readonly ReferenceEventArgs categoryAvailable;
    }
    internal sealed class ReferenceFactory {
        protected internal static readonly ReferenceFactory categoryAvailable;
    }
    internal sealed class ReferenceHelper {
        protected internal static readonly ReferenceHelper categoryAvailable;
    }
    /// <summary>
    /// The operator is handed to DevExpressUti.FilterToWhere unchanged, and the text it returns
    /// comes straight back. Operands from PluginScope.InsertCommand can be passed here one at a
    /// time.
    /// </summary>
    internal sealed class ReferenceInfo {
        internal static readonly ReferenceInfo categoryAvailable;
        /// <summary>Converts a nested criteria operator to SQL through DevExpressUti.FilterToWhere.</summary>
        internal static string InsertCommand(DevExpress.Data.Filtering.CriteriaOperator categoryAvailable) => TeltaZo.DevExpressUti.FilterToWhere(categoryAvailable);
    }
    internal sealed class ReferenceInvoker {
        internal static readonly ReferenceInvoker categoryAvailable;
    }
    internal sealed class ReferenceLayout {
        protected internal static readonly ReferenceLayout categoryAvailable;
    }
    internal sealed class ReferenceList {
        protected internal static readonly ReferenceList categoryAvailable;
    }
    /// <summary>
    /// GetValues returns every member, including members that share a value. The array is sorted by
    /// unsigned value rather than by declaration order: for A = 2 and B = 1 it holds B, then A.
    /// </summary>
    internal sealed class ReferenceLoader {
        protected internal static readonly ReferenceLoader categoryAvailable;
        /// <summary>Gives the values of an enum type.</summary>
        internal static System.Array InsertCommand(System.Type categoryAvailable) => System.Enum.GetValues(categoryAvailable);
    }
    internal sealed class ReferenceManager {
        internal static readonly ReferenceManager categoryAvailable;
    }
    internal sealed class ReferenceOptions {
        internal static readonly ReferenceOptions categoryAvailable;
    }
    internal sealed class ReferenceProvider {
        internal static readonly ReferenceProvider categoryAvailable;
    }
    internal sealed class ReferenceQueue {
        internal static readonly ReferenceQueue categoryAvailable;
    }
    internal sealed class ReferenceResolver {
        internal static readonly ReferenceResolver categoryAvailable;
    }
    internal sealed class ReferenceScope {
        internal static readonly ReferenceScope categoryAvailable;
    }
    internal sealed class ReferenceSerializer {
        internal static readonly ReferenceSerializer categoryAvailable;
    }
    internal sealed class ReferenceService {
        protected internal static readonly ReferenceService categoryAvailable;
    }
    internal sealed class ReferenceSite {
        protected internal static readonly ReferenceSite categoryAvailable;
    }
    internal sealed class ReferenceStack {
        protected internal static readonly ReferenceStack categoryAvailable;
    }
    internal sealed class ReferenceStream {
        internal static readonly ReferenceStream categoryAvailable;
    }
    internal sealed class ReferenceTable {
        internal static readonly ReferenceTable categoryAvailable;
    }
    internal sealed class ReferenceToken {
        internal static readonly ReferenceToken categoryAvailable;
    }
    internal sealed class ReferenceTree {
        protected internal static readonly ReferenceTree categoryAvailable;
    }
    /// <summary>
    /// A new Regex is built from the pattern on each call, with default options, so matching is
    /// case-sensitive. An invalid pattern throws ArgumentException, and a null one throws
    /// ArgumentNullException.
    /// </summary>
    internal sealed class ReferenceType {
        internal static readonly ReferenceType categoryAvailable;
        /// <summary>Creates a regular expression from the pattern.</summary>
        internal static System.Text.RegularExpressions.Regex InsertCommand(string categoryAvailable) => new System.Text.RegularExpressions.Regex(categoryAvailable);
    }
    internal sealed class Registry {
        internal static readonly Registry categoryAvailable;
    }
    /// <summary>
    /// Comparison uses FieldInfo's != operator, which treats two references to the same object as
    /// equal and otherwise defers to Equals. Two nulls give false, and null against any field gives
    /// true. SolutionContext holds a FieldInfo that can be compared here.
    /// </summary>
    internal sealed class RegistryAttribute {
        internal static readonly RegistryAttribute categoryAvailable;
        /// <summary>Tells whether two field infos differ.</summary>
        internal static bool InsertCommand(System.Reflection.FieldInfo categoryAvailable, System.Reflection.FieldInfo other) => categoryAvailable != other;
    }
    internal sealed class RegistryCollection {
        protected internal static readonly RegistryCollection categoryAvailable;
    }
    internal sealed class RegistryConverter {
        protected internal static readonly RegistryConverter categoryAvailable;
    }
    /// <summary>
    /// The returned collection is where ReferenceDictionary.InsertCommand adds a link for a bar
    /// item, such as one built by ServerTable.
    /// </summary>
    internal sealed class RegistryDesigner {
        protected internal static readonly RegistryDesigner categoryAvailable;
        /// <summary>Gives the item links of the popup menu.</summary>
        internal static DevExpress.XtraBars.BarItemLinkCollection InsertCommand(DevExpress.XtraBars.PopupMenu categoryAvailable) => categoryAvailable.ItemLinks;
    }
    internal sealed class RegistryDictionary {
        internal static readonly RegistryDictionary categoryAvailable;
    }
    /// <summary>
    /// InsertCommand and FreeProject both read ItemId, so they give the same number for the same
    /// item. A null item throws NullReferenceException in either. The childAddress field stays
    /// null.
    /// </summary>
    internal sealed class RegistryEditor {
        protected internal static readonly RegistryEditor categoryAvailable;

        internal static readonly RegistryEditor childAddress;
        /// <summary>Gives the id of the menu item.</summary>
        internal static int InsertCommand(TeltaZo.ContextMenu.ContextMenuItem categoryAvailable) => categoryAvailable.ItemId;
        /// <summary>Gives the id of the menu item being written.</summary>
        internal static int FreeProject(TeltaZo.ContextMenu.ContextMenuItem categoryAvailable) => categoryAvailable.ItemId;
    }
    internal sealed class RegistryEventArgs {
        internal static readonly RegistryEventArgs categoryAvailable;
    }
    internal sealed class RegistryFactory {
        internal static readonly RegistryFactory categoryAvailable;
    }
    internal sealed class RegistryHelper {
        internal static readonly RegistryHelper categoryAvailable;
    }
    internal sealed class RegistryInfo {
        protected internal static readonly RegistryInfo categoryAvailable;
    }
    internal sealed class RegistryInvoker {
        protected internal static readonly RegistryInvoker categoryAvailable;
    }
    internal sealed class RegistryLayout {
        protected internal static readonly RegistryLayout categoryAvailable;
    }
    internal sealed class RegistryList {
        protected internal static readonly RegistryList categoryAvailable;
    }
    /// <summary>
    /// A double carries about 15 to 17 significant digits against decimal's 28 or more. So
    /// 1234567890.123456789m comes back rounded, near 1234567890.1234568. Every decimal lies within
    /// double's range, so this never overflows.
    /// </summary>
    internal sealed class RegistryOptions {
        internal static readonly RegistryOptions categoryAvailable;
        /// <summary>Converts the value to a double.</summary>
        internal static double InsertCommand(decimal categoryAvailable) => System.Convert.ToDouble(categoryAvailable);
    }
    internal sealed class RegistryResolver {
        protected internal static readonly RegistryResolver categoryAvailable;
    }
    internal sealed class RegistryScope {
        protected internal static readonly RegistryScope categoryAvailable;
    }
    /// <summary>
    /// Right is the space inside the right edge: with Padding(2, 4, 6, 8) this gives 6. The struct
    /// is read in place through ref.
    /// </summary>
    internal sealed class RegistrySerializer {
        internal static readonly RegistrySerializer categoryAvailable;
        /// <summary>Gives the right padding.</summary>
        internal static int InsertCommand(ref System.Windows.Forms.Padding categoryAvailable) => categoryAvailable.Right;
    }
    internal sealed class RegistryService {
        protected internal static readonly RegistryService categoryAvailable;
    }
    /// <summary>
    /// decimals is read from the INumeric definition with no check on its range.
    /// </summary>
    internal sealed class RegistrySet {
        protected internal static readonly RegistrySet categoryAvailable;
        /// <summary>Gives the number of decimals of a numeric definition.</summary>
        internal static int InsertCommand(TeltaZo.Fields.INumeric categoryAvailable) => categoryAvailable.decimals;
    }
    internal sealed class RegistrySite {
        internal static readonly RegistrySite categoryAvailable;
    }
    internal sealed class RegistryStack {
        protected internal static readonly RegistryStack categoryAvailable;
    }
    internal sealed class RegistryTable {
        internal static readonly RegistryTable categoryAvailable;
    }
    internal sealed class RegistryToken {
        internal static readonly RegistryToken categoryAvailable;
    }
    internal sealed class RegistryTree {
        protected internal static readonly RegistryTree categoryAvailable;
    }
    internal sealed class RegistryType {
        protected internal static readonly RegistryType categoryAvailable;
    }
    internal sealed class ResourceAttribute {
        protected internal static readonly ResourceAttribute categoryAvailable;
    }
    internal sealed class ResourceCollection {
        protected internal static readonly ResourceCollection categoryAvailable;
    }
    internal sealed class ResourceContext {
        /// <summary>
        /// Writable static enumerator over tree list nodes, starting null. Like the one in
        /// ServerList, its position is shared, so each MoveNext by any caller advances it for every
        /// other user.
        /// </summary>
        internal static System.Collections.Generic.IEnumerator<DevExpress.XtraTreeList.Nodes.TreeListNode> categoryAvailable;
    }
    internal sealed class ResourceDictionary {
        protected internal static readonly ResourceDictionary categoryAvailable;
    }
    /// <summary>
    /// FreeProject gives the memo editor's own repository item, where settings such as ReadOnly and
    /// AutoHeight live. The childAddress field stays null.
    /// </summary>
    internal sealed class ResourceEditor {
        protected internal static readonly ResourceEditor categoryAvailable;

        internal static readonly ResourceEditor childAddress;
        /// <summary>Gives the settings of a memo editor.</summary>
        internal static DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit FreeProject(DevExpress.XtraEditors.MemoEdit categoryAvailable) => categoryAvailable.Properties;
    }
    internal sealed class ResourceEventArgs {
        internal static readonly ResourceEventArgs categoryAvailable;
    }
    internal sealed class ResourceFactory {
        protected internal static readonly ResourceFactory categoryAvailable;
    }
    internal sealed class ResourceInvoker {
        internal static readonly ResourceInvoker categoryAvailable;
    }
    internal sealed class ResourceLayout {
        protected internal static readonly ResourceLayout categoryAvailable;
    }
    internal sealed class ResourceList {
        protected internal static readonly ResourceList categoryAvailable;
    }
    internal sealed class ResourceLoader {
        internal static readonly ResourceLoader categoryAvailable;
    }
    internal sealed class ResourceOptions {
        protected internal static readonly ResourceOptions categoryAvailable;
    }
    internal sealed class ResourceProvider {
        internal static readonly ResourceProvider categoryAvailable;
    }
    internal sealed class ResourceQueue {
        internal static readonly ResourceQueue categoryAvailable;
    }
    internal sealed class ResourceResolver {
        internal static readonly ResourceResolver categoryAvailable;
    }
    internal sealed class ResourceScope {
        protected internal static readonly ResourceScope categoryAvailable;
    }
    /// <summary>
    /// The three overloads are chosen by the argument's compile-time type, so a RibbonPage variable
    /// reaches the page overload. Hiding the ribbon control hides every page and group on it,
    /// whatever their own flags are set to.
    /// </summary>
    internal sealed class ResourceService {
        internal static readonly ResourceService categoryAvailable;
        /// <summary>Shows or hides the ribbon.</summary>
        internal static void InsertCommand(DevExpress.XtraBars.Ribbon.RibbonControl categoryAvailable, bool value) => categoryAvailable.Visible = value;
        /// <summary>Shows or hides the ribbon page.</summary>
        internal static void InsertCommand(DevExpress.XtraBars.Ribbon.RibbonPage categoryAvailable, bool value) => categoryAvailable.Visible = value;
        /// <summary>Shows or hides the ribbon page group.</summary>
        internal static void InsertCommand(DevExpress.XtraBars.Ribbon.RibbonPageGroup categoryAvailable, bool value) => categoryAvailable.Visible = value;
    }
    internal sealed class ResourceSet {
        internal static readonly ResourceSet categoryAvailable;
    }
    /// <summary>
    /// Alignment sets horizontal placement within the layout rectangle, and in right-to-left
    /// formats Near and Far swap sides. QueueConverter.InsertCommand draws text with such a format.
    /// </summary>
    internal sealed class ResourceSite {
        protected internal static readonly ResourceSite categoryAvailable;
        /// <summary>Sets the horizontal alignment of the string format.</summary>
        internal static void InsertCommand(System.Drawing.StringFormat categoryAvailable, System.Drawing.StringAlignment alignment) => categoryAvailable.Alignment = alignment;
    }
    internal sealed class ResourceStack {
        protected internal static readonly ResourceStack categoryAvailable;
    }
    internal sealed class ResourceStream {
        protected internal static readonly ResourceStream categoryAvailable;
    }
    internal sealed class ResourceTable {
        internal static readonly ResourceTable categoryAvailable;
    }
    internal sealed class ResourceToken {
        protected internal static readonly ResourceToken categoryAvailable;
    }
    internal sealed class ResourceTree {
        protected internal static readonly ResourceTree categoryAvailable;
    }
    internal sealed class ResourceType {
        internal static readonly ResourceType categoryAvailable;
    }
    internal sealed class Selection {
        protected internal static readonly Selection categoryAvailable;
    }
    internal sealed class SelectionAttribute {
        protected internal static readonly SelectionAttribute categoryAvailable;
    }
    internal sealed class SelectionCollection {
        internal static readonly SelectionCollection categoryAvailable;
    }
    internal sealed class SelectionContext {
        internal static readonly SelectionContext categoryAvailable;
    }
    internal sealed class SelectionConverter {
        internal static readonly SelectionConverter categoryAvailable;
    }
    /// <summary>
    /// UseBackColor decides whether the BackColor set through ServerStream.InsertCommand takes
    /// effect. When it is false, the color stays stored but the default one is drawn.
    /// </summary>
    internal sealed class SelectionDictionary {
        protected internal static readonly SelectionDictionary categoryAvailable;
        /// <summary>Makes the appearance use its back color or not.</summary>
        internal static void InsertCommand(DevExpress.Utils.AppearanceOptions categoryAvailable, bool value) => categoryAvailable.UseBackColor = value;
    }
    internal sealed class SelectionEditor {
        protected internal static readonly SelectionEditor categoryAvailable;
    }
    /// <summary>
    /// Each call adds the handler once more, so calling twice with the same handler makes it run
    /// twice per layout load. The grid keeps a reference to the handler, and to its target, until
    /// the handler is removed.
    /// </summary>
    internal sealed class SelectionEventArgs {
        protected internal static readonly SelectionEventArgs categoryAvailable;
        /// <summary>Attaches a handler to the grid's BeforeLoadLayout event.</summary>
        internal static void InsertCommand(DevExpress.XtraVerticalGrid.PropertyGridControl categoryAvailable, DevExpress.Utils.LayoutAllowEventHandler handler) => categoryAvailable.BeforeLoadLayout += handler;
    }
    /// <summary>
    /// The new rectangle replaces the caller's variable through ref, so all four values change
    /// together. Rectangle(10, 20, 30, 40) gives Right 40 and Bottom 60, and negative sizes are
    /// stored as given.
    /// </summary>
    internal sealed class SelectionFactory {
        internal static readonly SelectionFactory categoryAvailable;
        /// <summary>Sets the rectangle from its position and size.</summary>
        internal static void InsertCommand(ref System.Drawing.Rectangle categoryAvailable, int x, int y, int width, int height) => categoryAvailable = new System.Drawing.Rectangle(x, y, width, height);
    }
    internal sealed class SelectionHelper {
        internal static readonly SelectionHelper categoryAvailable;
    }
    internal sealed class SelectionInvoker {
        internal static readonly SelectionInvoker categoryAvailable;
    }
    internal sealed class SelectionLayout {
        internal static readonly SelectionLayout categoryAvailable;
    }
    internal sealed class SelectionList {
        protected internal static readonly SelectionList categoryAvailable;
    }
    /// <summary>
    /// CommonSkins.GetSkin returns the Common skin for the look and feel's active skin. The result
    /// follows whatever skin is in use at the moment of the call.
    /// </summary>
    internal sealed class SelectionLoader {
        protected internal static readonly SelectionLoader categoryAvailable;
        /// <summary>Gives the common skin of the look and feel.</summary>
        internal static DevExpress.Skins.Skin InsertCommand(DevExpress.LookAndFeel.UserLookAndFeel categoryAvailable) => DevExpress.Skins.CommonSkins.GetSkin(categoryAvailable);
    }
    internal sealed class SelectionOptions {
        internal static readonly SelectionOptions categoryAvailable;
    }
    internal sealed class SelectionProvider {
        internal static readonly SelectionProvider categoryAvailable;
    }
    /// <summary>
    /// Because the call is made from this assembly, Type.GetType searches this assembly and the
    /// core library unless the name is assembly-qualified. A type that is not found gives null
    /// rather than throwing. "System.String" resolves, while a type from another assembly needs its
    /// assembly name.
    /// </summary>
    internal sealed class SelectionQueue {
        internal static readonly SelectionQueue categoryAvailable;
        /// <summary>Gives the type named by the string.</summary>
        internal static System.Type InsertCommand(string categoryAvailable) => System.Type.GetType(categoryAvailable);
    }
    internal sealed class SelectionResolver {
        /// <summary>
        /// Writable static ScaleHelper slot, null until assigned. Every caller shares the last
        /// stored value.
        /// </summary>
        internal static DevExpress.Utils.DPI.ScaleHelper categoryAvailable;
    }
    internal sealed class SelectionScope {
        protected internal static readonly SelectionScope categoryAvailable;
    }
    internal sealed class SelectionSerializer {
        protected internal static readonly SelectionSerializer categoryAvailable;
    }
    internal sealed class SelectionService {
        protected internal static readonly SelectionService categoryAvailable;
    }
    internal sealed class SelectionSet {
        protected internal static readonly SelectionSet categoryAvailable;
    }
    internal sealed class SelectionSite {
        protected internal static readonly SelectionSite categoryAvailable;
    }
    internal sealed class SelectionStack {
        internal static readonly SelectionStack categoryAvailable;
    }
    internal sealed class SelectionTable {
        protected internal static readonly SelectionTable categoryAvailable;
    }
    internal sealed class SelectionToken {
        protected internal static readonly SelectionToken categoryAvailable;
    }
    /// <summary>
    /// widthBlock is written directly, with no check, and nothing runs afterwards.
    /// PictureTree.InsertCommand can run a layout pass once the width is set.
    /// </summary>
    internal sealed class SelectionTree {
        internal static readonly SelectionTree categoryAvailable;
        /// <summary>Sets the width of one column block.</summary>
        internal static void InsertCommand(TeltaZo.AutoFieldsControl categoryAvailable, int width) => categoryAvailable.widthBlock = width;
    }
    internal sealed class SelectionType {
        internal static readonly SelectionType categoryAvailable;

        protected internal static readonly SelectionType childAddress;
    }
    internal sealed class Server {
        protected internal static readonly Server categoryAvailable;
    }
    internal sealed class ServerCollection {
        protected internal static readonly ServerCollection categoryAvailable;
    }
    /// <summary>
    /// Same check as ProjectLayout.InsertCommand, but over DataDefinitionAttribute entries. A null
    /// name throws ArgumentNullException.
    /// </summary>
    internal sealed class ServerContext {
        protected internal static readonly ServerContext categoryAvailable;
        /// <summary>Tells whether a definition is stored under the name.</summary>
        internal static bool InsertCommand(System.Collections.Generic.Dictionary<string, TeltaZo.AutoFieldsControl.DataDefinitionAttribute> categoryAvailable, string name) => categoryAvailable.ContainsKey(name);
    }
    /// <summary>
    /// FieldName comes from the same IRField interface that Project.InsertCommand reads TableName
    /// from.
    /// </summary>
    internal sealed class ServerDesigner {
        protected internal static readonly ServerDesigner categoryAvailable;
        /// <summary>Gives the field name of a data field.</summary>
        internal static string InsertCommand(TeltaZo.IRField categoryAvailable) => categoryAvailable.FieldName;
    }
    internal sealed class ServerEditor {
        protected internal static readonly ServerEditor categoryAvailable;
    }
    internal sealed class ServerFactory {
        protected internal static readonly ServerFactory categoryAvailable;
    }
    internal sealed class ServerHelper {
        protected internal static readonly ServerHelper categoryAvailable;
    }
    internal sealed class ServerInfo {
        protected internal static readonly ServerInfo categoryAvailable;
    }
    internal sealed class ServerInvoker {
        protected internal static readonly ServerInvoker categoryAvailable;
    }
    internal sealed class ServerLayout {
        protected internal static readonly ServerLayout categoryAvailable;
    }
    /// <summary>
    /// Static generic enumerator over TeltaZo.IRWDataField, shared by every user of this slot. Two
    /// callers that step through it in turn each skip the elements the other has consumed.
    /// </summary>
    internal sealed class ServerList {
        internal static System.Collections.Generic.IEnumerator<TeltaZo.IRWDataField> categoryAvailable;
    }
    internal sealed class ServerLoader {
        /// <summary>
        /// Writable static non-generic enumerator, null until assigned. It has the same type that
        /// QueueManager.InsertCommand returns. Its Current is object, so readers cast each element,
        /// and its position is shared by all users.
        /// </summary>
        internal static System.Collections.IEnumerator categoryAvailable;
    }
    internal sealed class ServerManager {
        protected internal static readonly ServerManager categoryAvailable;
    }
    /// <summary>
    /// Setting BackColor to Color.Transparent throws ArgumentException on a control that does not
    /// support a transparent back color. Color.Empty makes the control take its parent's color
    /// again.
    /// </summary>
    internal sealed class ServerOptions {
        protected internal static readonly ServerOptions categoryAvailable;
        /// <summary>Sets the back color of the control.</summary>
        internal static void InsertCommand(System.Windows.Forms.Control categoryAvailable, System.Drawing.Color color) => categoryAvailable.BackColor = color;
    }
    internal sealed class ServerProvider {
        protected internal static readonly ServerProvider categoryAvailable;
    }
    internal sealed class ServerQueue {
        internal static readonly ServerQueue categoryAvailable;
    }
    internal sealed class ServerResolver {
        internal static readonly ServerResolver categoryAvailable;
    }
    internal sealed class ServerScope {
        protected internal static readonly ServerScope categoryAvailable;
    }
    internal sealed class ServerSerializer {
        protected internal static readonly ServerSerializer categoryAvailable;
    }
    internal sealed class ServerService {
        protected internal static readonly ServerService categoryAvailable;
    }
    internal sealed class ServerSet {
        /// <summary>
        /// Returns the same string instance it is given, as QueueStream does on the write side. A
        /// null argument throws NullReferenceException.
        /// </summary>
        internal static readonly ServerSet categoryAvailable;
        /// <summary>Gives the layout text read back.</summary>
        internal static string InsertCommand(string categoryAvailable) => categoryAvailable.ToString();
    }
    internal sealed class ServerSettings {
        /// <summary>
        /// Description is the text the image combo shows for the item.
        /// </summary>
        protected internal static readonly ServerSettings categoryAvailable;
        /// <summary>Sets the text of an image combo item.</summary>
        internal static void InsertCommand(DevExpress.XtraEditors.Controls.ImageComboBoxItem categoryAvailable, string description) => categoryAvailable.Description = description;
    }
    internal sealed class ServerSite {
        protected internal static readonly ServerSite categoryAvailable;
    }
    internal sealed class ServerStack {
        protected internal static readonly ServerStack categoryAvailable;
    }
    internal sealed class ServerStream {
        /// <summary>
        /// The color goes on the appearance object. Whether it is drawn depends on its UseBackColor
        /// option, which SelectionDictionary.InsertCommand sets.
        /// </summary>
        protected internal static readonly ServerStream categoryAvailable;
        /// <summary>Sets the back color of an appearance.</summary>
        internal static void InsertCommand(DevExpress.Utils.AppearanceObject categoryAvailable, System.Drawing.Color color) => categoryAvailable.BackColor = color;
    }
    internal sealed class ServerTable {
        /// <summary>
        /// Each call builds a new BarButtonItem. Nothing is cached, and the item shows nowhere
        /// until a link for it is added, for example through ReferenceDictionary.InsertCommand.
        /// </summary>
        internal static readonly ServerTable categoryAvailable;
        /// <summary>Creates a bar button item.</summary>
        internal static DevExpress.XtraBars.BarButtonItem InsertCommand() => new DevExpress.XtraBars.BarButtonItem();
    }
    internal sealed class ServerToken {
        /// <summary>
        /// Count is the number of pages currently in the collection, so valid page indexes run from
        /// 0 to Count - 1.
        /// </summary>
        protected internal static readonly ServerToken categoryAvailable;
        /// <summary>Gives the number of tab pages.</summary>
        internal static int InsertCommand(DevExpress.XtraTab.XtraTabPageCollection categoryAvailable) => categoryAvailable.Count;
    }
    internal sealed class ServerTree {
        protected internal static readonly ServerTree categoryAvailable;
    }
    internal sealed class Solution {
        internal static readonly Solution categoryAvailable;
    }
    internal sealed class SolutionAttribute {
        protected internal static readonly SolutionAttribute categoryAvailable;
    }
    internal sealed class SolutionContext {
        /// <summary>
        /// Writable static FieldInfo slot, null at start and shared assembly-wide.
        /// RegistryAttribute.InsertCommand can compare it with another FieldInfo.
        /// </summary>
        internal static System.Reflection.FieldInfo categoryAvailable;
    }
    internal sealed class SolutionConverter {
        protected internal static readonly SolutionConverter categoryAvailable;
    }
    internal sealed class SolutionDesigner {
        protected internal static readonly SolutionDesigner categoryAvailable;
    }
    internal sealed class SolutionDictionary {
        /// <summary>
        /// List's enumerator is a struct, so each copy keeps its own position. Adding or removing
        /// rows during the walk makes the next MoveNext throw InvalidOperationException.
        /// </summary>
        protected internal static readonly SolutionDictionary categoryAvailable;
        /// <summary>Gives an enumerator over the rows.</summary>
        internal static System.Collections.Generic.List<TeltaZo.AutoFieldsControl.ProjectQueue>.Enumerator InsertCommand(System.Collections.Generic.List<TeltaZo.AutoFieldsControl.ProjectQueue> categoryAvailable) => categoryAvailable.GetEnumerator();
    }
    internal sealed class SolutionEditor {
        internal static readonly SolutionEditor categoryAvailable;
    }
    internal sealed class SolutionEventArgs {
        protected internal static readonly SolutionEventArgs categoryAvailable;
    }
}
