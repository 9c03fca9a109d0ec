/*
 * Declares two sealed classes with null static fields of their own type. The second also reports
 * Type.IsClass, which is false for interfaces and value types and true for delegates.
 */
namespace BaseLibNet2020
{
  internal sealed class ActivatorOptions
  {
    internal static readonly ActivatorOptions categoryAvailable;
  }

    internal sealed class ActivatorEditor
    {
      protected internal static readonly ActivatorEditor categoryAvailable;
      /// <summary>Tells whether the type is a class.</summary>
      internal static bool InsertCommand(System.Type categoryAvailable) => categoryAvailable.IsClass;
    }
}
