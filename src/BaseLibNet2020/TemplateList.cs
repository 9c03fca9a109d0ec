namespace BaseLibNet2020
{
  /// <summary>
  /// Casts an object to the TeltaZo TextEdit without throwing.
  /// </summary>
  internal sealed class TemplateList
  {
    /// <summary>
    /// Returns null on a type mismatch instead of throwing.
    /// </summary>
    internal static TeltaZo.TextEdit InsertCommand(object categoryAvailable) => categoryAvailable as TeltaZo.TextEdit;
  }
}
