using System;
using System.Xml;
using TeltaZo;

namespace SirioLib
{
    /// <summary>
    /// Reads objects back from the XML that KSerializer writes.
    /// </summary>
    public static class SerializeXmlReader
    {
        /// <summary>
        /// Creates a T and sets each of its serialized members from the element (or attribute) of
        /// the same name under the root element; members missing from the file keep their values.
        /// </summary>
        public static T ReadFromFile<T>(string file, string rootName)
        {
            var doc = new XmlDocument();
            doc.Load(file);
            XmlElement root = doc.DocumentElement;

            var obj = (T)Activator.CreateInstance(typeof(T), true);
            foreach (var m in SerializeMembers.Of(typeof(T)))
            {
                string name = SerializeMembers.NameOf(m);
                string text = m.Value.IsAttribute
                    ? root.Attributes[name]?.Value
                    : (root[name] == null ? null : root[name].InnerText);
                if (text != null)
                    m.Key.Value(obj, SerializeMembers.FromText(text, ReflectUti.FieldType(m.Key)));
            }
            return obj;
        }
    }
}
