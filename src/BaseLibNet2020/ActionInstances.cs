/*
 * Groups sealed classes that each hold a static read-only field of their own type. Nothing assigns
 * these fields, so they stay null. Some classes also carry one static method that passes a single
 * member read, event removal or constructor call through to the framework or to TeltaZo types. In
 * each of those methods the first parameter reuses the field's name and hides it, so inside the
 * method body that name means the argument, not the field.
 */
namespace BaseLibNet2020
{
  internal sealed class ActionAttribute
  {
    protected internal static readonly ActionAttribute categoryAvailable;
  }

  internal sealed class ActionCollection
  {
    protected internal static readonly ActionCollection categoryAvailable;
  }

  internal sealed class ActionContext
  {
    internal static readonly ActionContext categoryAvailable;
  }

  internal sealed class ActionConverter
  {
    protected internal static readonly ActionConverter categoryAvailable;
  }

  internal sealed class ActionDesigner
  {
    protected internal static readonly ActionDesigner categoryAvailable;
  }

  internal sealed class ActionEditor
  {
    protected internal static readonly ActionEditor categoryAvailable;
  }

  /// <summary>
  /// Its method reads fieldDefinition straight off the label passed in, with no check or fallback.
  /// A null label throws NullReferenceException.
  /// </summary>
  internal sealed class ActionEventArgs
  {
    internal static readonly ActionEventArgs categoryAvailable;
    /// <summary>Gives the name of the field definition the label takes its text from.</summary>
    internal static string InsertCommand(TeltaZo.LabelControl categoryAvailable) => categoryAvailable.fieldDefinition;
  }

  internal sealed class ActionHelper
  {
    protected internal static readonly ActionHelper categoryAvailable;
  }

  /// <summary>
  /// The date comes by reference but is only read: AddDays returns a new DateTime and the caller's
  /// variable keeps its value. For example, 1 March 12:00 with days 1.5 gives 3 March 00:00, and
  /// days -0.5 gives 1 March 00:00. A result beyond the DateTime range makes AddDays throw
  /// ArgumentOutOfRangeException.
  /// </summary>
  internal sealed class ActionInfo
  {
    internal static readonly ActionInfo categoryAvailable;
    /// <summary>Adds a number of days, which may be fractional or negative, to the date.</summary>
    internal static System.DateTime InsertCommand(ref System.DateTime categoryAvailable, double days) => categoryAvailable.AddDays(days);
  }

  internal sealed class ActionInvoker
  {
    protected internal static readonly ActionInvoker categoryAvailable;
  }

  internal sealed class ActionList
  {
    internal static readonly ActionList categoryAvailable;
  }

  internal sealed class ActionLoader
  {
    internal static readonly ActionLoader categoryAvailable;
  }

  /// <summary>
  /// Unlike most classes here, it holds two read-only fields of its own type, both without an
  /// initializer and so null.
  /// </summary>
  internal sealed class ActionManager
  {
    protected internal static readonly ActionManager categoryAvailable;
    internal static readonly ActionManager childAddress;
  }

  internal sealed class ActionOptions
  {
    internal static readonly ActionOptions categoryAvailable;
  }

  internal sealed class ActionProvider
  {
    internal static readonly ActionProvider categoryAvailable;
  }

  internal sealed class ActionQueue
  {
    protected internal static readonly ActionQueue categoryAvailable;
  }

  /// <summary>
  /// Removal goes through the event's remove accessor, so it undoes a matching earlier += of the
  /// same handler. A null dock manager throws NullReferenceException.
  /// </summary>
  internal sealed class ActionResolver
  {
    protected internal static readonly ActionResolver categoryAvailable;
    /// <summary>Detaches a handler from the dock manager's LayoutUpgrade event.</summary>
    internal static void InsertCommand(DevExpress.XtraBars.Docking.DockManager categoryAvailable, DevExpress.Utils.LayoutUpgradeEventHandler handler) => categoryAvailable.LayoutUpgrade -= handler;
  }

  internal sealed class ActionSerializer
  {
    internal static readonly ActionSerializer categoryAvailable;
  }

  /// <summary>
  /// Each call builds a fresh OnVisibleArgs through its parameterless constructor, so two calls
  /// give two distinct objects.
  /// </summary>
  internal sealed class ActionService
  {
    internal static readonly ActionService categoryAvailable;
    /// <summary>Creates the arguments of a visibility query.</summary>
    internal static TeltaZo.AutoFieldsControl.OnVisibleArgs InsertCommand() => new TeltaZo.AutoFieldsControl.OnVisibleArgs();
  }

  internal sealed class ActionSet
  {
    protected internal static readonly ActionSet categoryAvailable;
  }

  internal sealed class ActionSite
  {
    protected internal static readonly ActionSite categoryAvailable;
  }

  internal sealed class ActionStack
  {
    protected internal static readonly ActionStack categoryAvailable;
  }

  internal sealed class ActionStream
  {
    protected internal static readonly ActionStream categoryAvailable;
  }

  internal sealed class ActionTable
  {
    protected internal static readonly ActionTable categoryAvailable;
  }

  internal sealed class ActionToken
  {
    protected internal static readonly ActionToken categoryAvailable;
  }

  /// <summary>
  /// Does the same read as ActionEventArgs, but on a DateEdit. The field is returned as it is, and
  /// a null editor throws NullReferenceException.
  /// </summary>
  internal sealed class ActionTree
  {
    internal static readonly ActionTree categoryAvailable;
    /// <summary>Gives the name of the field definition the date editor takes its settings from.</summary>
    internal static string InsertCommand(TeltaZo.DateEdit categoryAvailable) => categoryAvailable.fieldDefinition;
  }

  internal sealed class ActionType
  {
    protected internal static readonly ActionType categoryAvailable;
  }
}
