/*
 * Gathers sealed classes that each hold a null static read-only field of their own type;
 * ActivityQueue holds two. Some also carry one static method that forwards a single framework or
 * TeltaZo call. These calls set a form's location, a dock option or a menu item's tag, test a
 * prefix, check a member, show a dialog, read the date, round a double or enumerate XML
 * attributes. Each method's first parameter reuses the field's name and hides it in the body.
 */
namespace BaseLibNet2020
{
  /// <summary>
  /// Setting Location moves the form on screen if it is already shown. A null form throws
  /// NullReferenceException.
  /// </summary>
  internal sealed class ActivityAttribute
  {
    protected internal static readonly ActivityAttribute categoryAvailable;
    /// <summary>Sets the position of the form.</summary>
    internal static void InsertCommand(System.Windows.Forms.Form categoryAvailable, System.Drawing.Point location) => categoryAvailable.Location = location;
  }

  internal sealed class ActivityCollection
  {
    internal static readonly ActivityCollection categoryAvailable;
  }

  /// <summary>
  /// A null options object throws NullReferenceException before the flag is written.
  /// </summary>
  internal sealed class ActivityContext
  {
    protected internal static readonly ActivityContext categoryAvailable;
    /// <summary>Sets whether restoring a layout also restores the dock panels' captions.</summary>
    internal static void InsertCommand(DevExpress.XtraBars.Docking.DockManagerSerializationOptions categoryAvailable, bool value) => categoryAvailable.RestoreDockPanelsText = value;
  }

  internal sealed class ActivityConverter
  {
    internal static readonly ActivityConverter categoryAvailable;
  }

  /// <summary>
  /// Tag accepts any object, null included, and replaces whatever was kept before; the menu item
  /// itself does not read it.
  /// </summary>
  internal sealed class ActivityDesigner
  {
    protected internal static readonly ActivityDesigner categoryAvailable;
    /// <summary>Sets the object kept with the menu item.</summary>
    internal static void InsertCommand(System.Windows.Forms.MenuItem categoryAvailable, object tag) => categoryAvailable.Tag = tag;
  }

  internal sealed class ActivityDictionary
  {
    internal static readonly ActivityDictionary categoryAvailable;
  }

  /// <summary>
  /// String.StartsWith(string) compares using the current culture, so "Total" with prefix "To"
  /// gives true and with "to" gives false. An empty prefix gives true, a null prefix throws
  /// ArgumentNullException, and a null text throws NullReferenceException.
  /// </summary>
  internal sealed class ActivityEditor
  {
    protected internal static readonly ActivityEditor categoryAvailable;
    /// <summary>Tells whether the text starts with the given prefix.</summary>
    internal static bool InsertCommand(string categoryAvailable, string prefix) => categoryAvailable.StartsWith(prefix);
  }

  internal sealed class ActivityEventArgs
  {
    protected internal static readonly ActivityEventArgs categoryAvailable;
  }

  internal sealed class ActivityFactory
  {
    protected internal static readonly ActivityFactory categoryAvailable;
  }

  internal sealed class ActivityHelper
  {
    internal static readonly ActivityHelper categoryAvailable;
  }

  internal sealed class ActivityInfo
  {
    internal static readonly ActivityInfo categoryAvailable;
  }

  internal sealed class ActivityInvoker
  {
    protected internal static readonly ActivityInvoker categoryAvailable;
  }

  internal sealed class ActivityLayout
  {
    protected internal static readonly ActivityLayout categoryAvailable;
  }

  /// <summary>
  /// The result of Extensions.IsReadOnly is returned as is, with no extra handling here.
  /// </summary>
  internal sealed class ActivityList
  {
    internal static readonly ActivityList categoryAvailable;
    /// <summary>Tells whether the field or property cannot be written, through Extensions.IsReadOnly.</summary>
    internal static bool InsertCommand(System.Reflection.MemberInfo categoryAvailable) => TeltaZo.Extensions.IsReadOnly(categoryAvailable);
  }

  internal sealed class ActivityLoader
  {
    internal static readonly ActivityLoader categoryAvailable;
  }

  internal sealed class ActivityManager
  {
    internal static readonly ActivityManager categoryAvailable;
  }

  internal sealed class ActivityOptions
  {
    protected internal static readonly ActivityOptions categoryAvailable;
  }

  /// <summary>
  /// ShowDialog blocks the caller until the form closes, then returns the form's DialogResult at
  /// that moment. Calling it on a form that is already visible throws InvalidOperationException.
  /// This class also holds a second null static field.
  /// </summary>
  internal sealed class ActivityQueue
  {
    internal static readonly ActivityQueue categoryAvailable;
    protected internal static readonly ActivityQueue childAddress;
    /// <summary>Shows the form modally and gives the result it closed with.</summary>
    internal static System.Windows.Forms.DialogResult InsertCommand(System.Windows.Forms.Form categoryAvailable) => categoryAvailable.ShowDialog();
  }

  internal sealed class ActivityScope
  {
    internal static readonly ActivityScope categoryAvailable;
  }

  internal sealed class ActivitySerializer
  {
    protected internal static readonly ActivitySerializer categoryAvailable;
  }

  internal sealed class ActivitySet
  {
    protected internal static readonly ActivitySet categoryAvailable;
  }

  internal sealed class ActivitySettings
  {
    internal static readonly ActivitySettings categoryAvailable;
  }

  internal sealed class ActivitySite
  {
    protected internal static readonly ActivitySite categoryAvailable;
  }

  /// <summary>
  /// DateTime.Today uses local time, so at 15:40 it gives the same day at 00:00. AddinLayout, by
  /// contrast, keeps the time of day.
  /// </summary>
  internal sealed class ActivityStack
  {
    internal static readonly ActivityStack categoryAvailable;
    /// <summary>Gives today's date, with the time part at midnight.</summary>
    internal static System.DateTime InsertCommand() => System.DateTime.Today;
  }

  /// <summary>
  /// Convert.ToInt32 rounds halves to the even neighbour: 2.5 gives 2, 3.5 gives 4 and -2.5 gives
  /// -2, while 2.6 gives 3. NaN and values outside the int range throw OverflowException.
  /// </summary>
  internal sealed class ActivityStream
  {
    internal static readonly ActivityStream categoryAvailable;
    /// <summary>Rounds the number to the nearest integer.</summary>
    internal static int InsertCommand(double categoryAvailable) => System.Convert.ToInt32(categoryAvailable);
  }

  internal sealed class ActivityTable
  {
    protected internal static readonly ActivityTable categoryAvailable;
  }

  internal sealed class ActivityToken
  {
    internal static readonly ActivityToken categoryAvailable;
  }

  /// <summary>
  /// The enumerator is non-generic, so each Current is an object that callers must cast. A null map
  /// throws NullReferenceException.
  /// </summary>
  internal sealed class ActivityTree
  {
    protected internal static readonly ActivityTree categoryAvailable;
    /// <summary>Gives an enumerator over the attributes of a node.</summary>
    internal static System.Collections.IEnumerator InsertCommand(System.Xml.XmlNamedNodeMap categoryAvailable) => categoryAvailable.GetEnumerator();
  }
}
