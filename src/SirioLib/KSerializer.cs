using System.Xml;
using TeltaZo;

namespace SirioLib
{
    /// <summary>
    /// Writes objects as XML, one element (or attribute) for each member marked with a
    /// SerializeAttribute.
    /// </summary>
    public static class KSerializer
    {
        /// <summary>
        /// Writes obj to file under a root element named rootName; null members are left out.
        /// </summary>
        public static void WriteToFile(string file, string rootName, object obj, bool omitXmlDeclaration, bool indent)
        {
            var settings = new XmlWriterSettings { OmitXmlDeclaration = omitXmlDeclaration, Indent = indent };
            using (XmlWriter writer = XmlWriter.Create(file, settings))
            {
                writer.WriteStartElement(rootName);
                var members = SerializeMembers.Of(obj.GetType());
                foreach (var m in members)
                {
                    string text = SerializeMembers.ToText(m.Key.Value(obj));
                    if (text != null && m.Value.IsAttribute) writer.WriteAttributeString(SerializeMembers.NameOf(m), text);
                }
                foreach (var m in members)
                {
                    string text = SerializeMembers.ToText(m.Key.Value(obj));
                    if (text != null && !m.Value.IsAttribute) writer.WriteElementString(SerializeMembers.NameOf(m), text);
                }
                writer.WriteEndElement();
            }
        }
    }
}
