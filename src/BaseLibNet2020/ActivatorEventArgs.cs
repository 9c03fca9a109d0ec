namespace BaseLibNet2020
{
  /// <summary>
  /// Holds a shared instance field.
  /// </summary>
  internal sealed class ActivatorEventArgs
  {
    /// <summary>
    /// Never assigned in this class, so it holds null.
    /// </summary>
    internal static readonly ActivatorEventArgs categoryAvailable;
  }
}
