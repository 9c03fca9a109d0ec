/*
 * Gives array lengths as native unsigned integers for five element types. A null array throws
 * NullReferenceException. Length cannot be negative, so the conversion to nuint keeps the value:
 * an array of 7 gives 7.
 */
namespace BaseLibNet2020
{
  using System.Drawing.Imaging;
  using System.Reflection;

  internal sealed class FunctionEventArgs
  {
    internal static nuint InsertCommand(PropertyInfo[] categoryAvailable) => (nuint)categoryAvailable.Length;
  }

  internal sealed class PluginSet
  {
    internal static nuint InsertCommand(ParameterInfo[] categoryAvailable) => (nuint)categoryAvailable.Length;
  }

  internal sealed class RegistryStream
  {
    internal static nuint InsertCommand(FieldInfo[] categoryAvailable) => (nuint)categoryAvailable.Length;
  }

  internal sealed class TemplateQueue
  {
    internal static nuint InsertCommand(string[] categoryAvailable) => (nuint)categoryAvailable.Length;
  }

  internal sealed class XmlFileProvider
  {
    internal static nuint InsertCommand(ImageCodecInfo[] categoryAvailable) => (nuint)categoryAvailable.Length;
  }
}
