/*
 * Casts an object to XmlNode: other types throw InvalidCastException, and null passes through.
 */
namespace BaseLibNet2020
{
  using System.Xml;

  internal sealed class EditorConverter
  {
    internal static XmlNode InsertCommand(object categoryAvailable) => (XmlNode)categoryAvailable;
  }
}
