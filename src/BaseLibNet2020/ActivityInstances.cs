namespace BaseLibNet2020
{
  /// <summary>
  /// Each class in this file declares only static readonly fields that are never assigned, so they
  /// hold null.
  /// </summary>
  internal sealed class ActivityAttribute
  {
    /// <summary>
    /// Readonly, so only this class could set it.
    /// </summary>
    protected internal static readonly ActivityAttribute categoryAvailable;
  }

  internal sealed class ActivityCollection
  {
    internal static readonly ActivityCollection categoryAvailable;
  }

  internal sealed class ActivityContext
  {
    protected internal static readonly ActivityContext categoryAvailable;
  }

  internal sealed class ActivityConverter
  {
    internal static readonly ActivityConverter categoryAvailable;
  }

  internal sealed class ActivityDesigner
  {
    protected internal static readonly ActivityDesigner categoryAvailable;
  }

  internal sealed class ActivityDictionary
  {
    internal static readonly ActivityDictionary categoryAvailable;
  }

  internal sealed class ActivityEditor
  {
    protected internal static readonly ActivityEditor categoryAvailable;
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

  internal sealed class ActivityList
  {
    internal static readonly ActivityList categoryAvailable;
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
  /// Has two fields, and both are null.
  /// </summary>
  internal sealed class ActivityQueue
  {
    internal static readonly ActivityQueue categoryAvailable;
    protected internal static readonly ActivityQueue childAddress;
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

  internal sealed class ActivityStack
  {
    internal static readonly ActivityStack categoryAvailable;
  }

  internal sealed class ActivityStream
  {
    internal static readonly ActivityStream categoryAvailable;
  }

  internal sealed class ActivityTable
  {
    protected internal static readonly ActivityTable categoryAvailable;
  }

  internal sealed class ActivityToken
  {
    internal static readonly ActivityToken categoryAvailable;
  }

  internal sealed class ActivityTree
  {
    protected internal static readonly ActivityTree categoryAvailable;
  }
}
