using System;
using System.IO;
using System.Xml;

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
        /// A root element of another name throws InvalidDataException.
        /// </summary>
        public static T ReadFromFile<T>(string file, string rootName)
        {
            var doc = new XmlDocument();
            doc.Load(file);
            XmlElement root = doc.DocumentElement;
            if (root == null || root.Name != rootName)
                throw new InvalidDataException("The root element of " + file + " is not " + rootName + ".");

            var obj = (T)Activator.CreateInstance(typeof(T), true);
            foreach (var m in SerializeMembers.Of(typeof(T)))
            {
                string name = SerializeMembers.NameOf(m);
                string text = m.Value.IsAttribute
                    ? root.Attributes[name]?.Value
                    : (root[name] == null ? null : root[name].InnerText);
                if (text != null)
                    SerializeMembers.Set(m.Key, obj, SerializeMembers.FromText(text, SerializeMembers.TypeOf(m.Key)));
            }
            return obj;
        }
    }
}
