namespace BaseLibNet2020
{
  /// <summary>
  /// Each class in this file declares only static readonly fields that are never assigned, so they
  /// hold null.
  /// </summary>
  internal sealed class ActionAttribute
  {
    /// <summary>
    /// Readonly, so only this class could set it.
    /// </summary>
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

  internal sealed class ActionEventArgs
  {
    internal static readonly ActionEventArgs categoryAvailable;
  }

  internal sealed class ActionHelper
  {
    protected internal static readonly ActionHelper categoryAvailable;
  }

  internal sealed class ActionInfo
  {
    internal static readonly ActionInfo categoryAvailable;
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
  /// Has two fields, and both are null.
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

  internal sealed class ActionResolver
  {
    protected internal static readonly ActionResolver categoryAvailable;
  }

  internal sealed class ActionSerializer
  {
    internal static readonly ActionSerializer categoryAvailable;
  }

  internal sealed class ActionService
  {
    internal static readonly ActionService categoryAvailable;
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
  /// As with the rest of this file, this field stays null.
  /// </summary>
  internal sealed class ActionTree
  {
    internal static readonly ActionTree categoryAvailable;
  }

  internal sealed class ActionType
  {
    protected internal static readonly ActionType categoryAvailable;
  }
}
