namespace BaseLibNet2020
{
  /// <summary>
  /// Each class in this file holds one static readonly field that is never assigned, so it reads as
  /// null; the field is typed as the code that reads it needs.
  /// </summary>
  internal sealed class AddinTable
  {
    /// <summary>
    /// A null property, compared with the result of a property look-up.
    /// </summary>
    internal static readonly System.Reflection.PropertyInfo categoryAvailable;
  }

  internal sealed class AspectInfo
  {
    /// <summary>
    /// A null string, used as the starting or fallback text.
    /// </summary>
    internal static readonly string categoryAvailable;
  }

  internal sealed class BuilderEventArgs
  {
    /// <summary>
    /// A null type, used as the "no type" marker.
    /// </summary>
    internal static readonly System.Type categoryAvailable;
  }

  internal sealed class BuilderResolver
  {
    /// <summary>
    /// A null index list, passed when a property that is not indexed is read.
    /// </summary>
    internal static readonly object[] categoryAvailable;
  }

  internal sealed class ConfigInfo
  {
    internal static readonly DevExpress.XtraTab.XtraTabControl categoryAvailable;
  }

  internal sealed class ControlCollection
  {
    /// <summary>
    /// A null member, compared with the result of a member look-up.
    /// </summary>
    internal static readonly System.Reflection.MemberInfo categoryAvailable;
  }

  internal sealed class DialogService
  {
    internal static readonly System.Collections.Generic.Dictionary<object, double> categoryAvailable;
  }

  internal sealed class EditorResolver
  {
    internal static readonly object categoryAvailable;
  }

  internal sealed class StreamTree
  {
    internal static readonly System.Collections.Generic.List<int> categoryAvailable;
  }

  internal sealed class VectorOptions
  {
    internal static readonly System.Collections.Generic.List<string> categoryAvailable;
  }

  /// <summary>
  /// The type whose handle NodeContext supplies. No code in this source uses it otherwise, so it
  /// has no members.
  /// </summary>
  internal sealed class FunctionLayout
  {
  }

  /// <summary>
  /// The type of the ProjectCollection slot. No code in this source reads or writes that slot, so
  /// it has no members.
  /// </summary>
  internal sealed class MemoryContext
  {
  }
}
