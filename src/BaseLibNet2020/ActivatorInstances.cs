namespace BaseLibNet2020
{
  /// <summary>
  /// Each class in this file declares only static readonly fields that are never assigned, so they
  /// hold null.
  /// </summary>
  internal sealed class ActivatorInfo
  {
    /// <summary>
    /// Readonly, so only this class could set it.
    /// </summary>
    protected internal static readonly ActivatorInfo categoryAvailable;
  }

  internal sealed class ActivatorLayout
  {
    protected internal static readonly ActivatorLayout categoryAvailable;
  }

  internal sealed class ActivatorProvider
  {
    protected internal static readonly ActivatorProvider categoryAvailable;
  }

  internal sealed class ActivatorQueue
  {
    protected internal static readonly ActivatorQueue categoryAvailable;
  }

  internal sealed class ActivatorResolver
  {
    protected internal static readonly ActivatorResolver categoryAvailable;
  }

  internal sealed class ActivatorScope
  {
    internal static readonly ActivatorScope categoryAvailable;
  }

  internal sealed class ActivatorService
  {
    protected internal static readonly ActivatorService categoryAvailable;
  }

  internal sealed class ActivatorSet
  {
    protected internal static readonly ActivatorSet categoryAvailable;
  }

  internal sealed class ActivatorSettings
  {
    internal static readonly ActivatorSettings categoryAvailable;
  }

  internal sealed class ActivatorSite
  {
    protected internal static readonly ActivatorSite categoryAvailable;
  }

  internal sealed class ActivatorStack
  {
    protected internal static readonly ActivatorStack categoryAvailable;
  }

  internal sealed class ActivatorStream
  {
    protected internal static readonly ActivatorStream categoryAvailable;
  }

  internal sealed class ActivatorToken
  {
    internal static readonly ActivatorToken categoryAvailable;
  }

  /// <summary>
  /// Has two fields, and both are null.
  /// </summary>
  internal sealed class ActivatorTree
  {
    internal static readonly ActivatorTree categoryAvailable;
    protected internal static readonly ActivatorTree childAddress;
  }
}
