using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using TeltaZo;

namespace SirioLib
{
    /// <summary>
    /// The fields and properties of a type that carry a SerializeAttribute with Serialize set, with
    /// the XML name each is written under (the attribute's Name, else the member's own).
    /// </summary>
    internal static class SerializeMembers
    {
        internal static IEnumerable<KeyValuePair<MemberInfo, SerializeAttribute>> Of(Type type)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (MemberInfo member in type.GetMembers(flags))
            {
                if (!(member is FieldInfo) && !(member is PropertyInfo)) continue;
                var sa = (SerializeAttribute)Attribute.GetCustomAttribute(member, typeof(SerializeAttribute));
                if (sa != null && sa.Serialize) yield return new KeyValuePair<MemberInfo, SerializeAttribute>(member, sa);
            }
        }

        internal static string NameOf(KeyValuePair<MemberInfo, SerializeAttribute> m)
        {
            return string.IsNullOrEmpty(m.Value.Name) ? m.Key.Name : m.Value.Name;
        }

        /// <summary>Invariant text of a value (enums by name).</summary>
        internal static string ToText(object value)
        {
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>A value of the given type from its invariant text.</summary>
        internal static object FromText(string text, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(string)) return text;
            if (t.IsEnum) return Enum.Parse(t, text);
            return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
        }
    }
}
