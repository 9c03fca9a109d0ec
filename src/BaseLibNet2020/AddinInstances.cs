/*
 * Defines sealed classes that each carry one null static read-only field of their own type. Four
 * of them also wrap one member: adding a control to a collection, reading a left padding, reading
 * the local clock and getting an image combo's items. In each wrapper the first parameter shares
 * the field's name and hides it.
 */
namespace BaseLibNet2020
{
  internal sealed class Addin
  {
    protected internal static readonly Addin categoryAvailable;
  }

  internal sealed class AddinAttribute
  {
    internal static readonly AddinAttribute categoryAvailable;
  }

  internal sealed class AddinCollection
  {
    internal static readonly AddinCollection categoryAvailable;
  }

  internal sealed class AddinContext
  {
    protected internal static readonly AddinContext categoryAvailable;
  }

  internal sealed class AddinConverter
  {
    protected internal static readonly AddinConverter categoryAvailable;
  }

  /// <summary>
  /// Control.ControlCollection.Add makes the collection's owner the control's parent and takes the
  /// control out of any collection it was in before, since a control has one parent.
  /// </summary>
  internal sealed class AddinDesigner
  {
    protected internal static readonly AddinDesigner categoryAvailable;
    /// <summary>Adds a control to a control collection.</summary>
    internal static void InsertCommand(System.Windows.Forms.Control.ControlCollection categoryAvailable, System.Windows.Forms.Control control) => categoryAvailable.Add(control);
  }

  internal sealed class AddinEditor
  {
    internal static readonly AddinEditor categoryAvailable;
  }

  internal sealed class AddinEventArgs
  {
    protected internal static readonly AddinEventArgs categoryAvailable;
  }

  internal sealed class AddinHelper
  {
    internal static readonly AddinHelper categoryAvailable;
  }

  /// <summary>
  /// Padding is a struct, so it is taken by reference to read the caller's own value. Only Left is
  /// read: 4 for new Padding(4, 2, 4, 2).
  /// </summary>
  internal sealed class AddinInfo
  {
    internal static readonly AddinInfo categoryAvailable;
    /// <summary>Gives the left padding.</summary>
    internal static int InsertCommand(ref System.Windows.Forms.Padding categoryAvailable) => categoryAvailable.Left;
  }

  internal sealed class AddinInvoker
  {
    protected internal static readonly AddinInvoker categoryAvailable;
  }

  /// <summary>
  /// DateTime.Now keeps the local time of day, with Kind set to Local, unlike ActivityStack, which
  /// truncates to midnight.
  /// </summary>
  internal sealed class AddinLayout
  {
    internal static readonly AddinLayout categoryAvailable;
    /// <summary>Gives the current local date and time.</summary>
    internal static System.DateTime InsertCommand() => System.DateTime.Now;
  }

  /// <summary>
  /// A null settings object throws NullReferenceException. The item collection is handed back
  /// without filtering.
  /// </summary>
  internal sealed class AddinList
  {
    protected internal static readonly AddinList categoryAvailable;
    /// <summary>Gives the items of an image combo's settings.</summary>
    internal static DevExpress.XtraEditors.Controls.ImageComboBoxItemCollection InsertCommand(DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox categoryAvailable) => categoryAvailable.Items;
  }

  internal sealed class AddinLoader
  {
    internal static readonly AddinLoader categoryAvailable;
  }

  internal sealed class AddinManager
  {
    internal static readonly AddinManager categoryAvailable;
  }

  internal sealed class AddinOptions
  {
    protected internal static readonly AddinOptions categoryAvailable;
  }

  internal sealed class AddinProvider
  {
    protected internal static readonly AddinProvider categoryAvailable;
  }

  internal sealed class AddinQueue
  {
    protected internal static readonly AddinQueue categoryAvailable;
  }

  internal sealed class AddinResolver
  {
    internal static readonly AddinResolver categoryAvailable;
  }

  internal sealed class AddinScope
  {
    internal static readonly AddinScope categoryAvailable;
  }

  internal sealed class AddinSerializer
  {
    internal static readonly AddinSerializer categoryAvailable;
  }
}
