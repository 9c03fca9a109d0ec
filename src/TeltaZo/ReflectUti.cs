using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TeltaZo
{
    /// <summary>
    /// Reflection helpers over fields and properties: their types, attributes, names and values.
    /// </summary>
    public static class ReflectUti
    {
        /// <summary>
        /// The type of a field or property; null for any other member.
        /// </summary>
        public static Type FieldType(MemberInfo member)
        {
            switch (member)
            {
                case FieldInfo f: return f.FieldType;
                case PropertyInfo p: return p.PropertyType;
            }
            return null;
        }

        /// <summary>
        /// The name of a type as written in C#: List&lt;Int32&gt; rather than List`1.
        /// </summary>
        public static string CName(Type type)
        {
            if (type == null) return null;
            if (!type.IsGenericType) return type.Name;
            string name = type.Name;
            int tick = name.IndexOf('`');
            if (tick >= 0) name = name.Substring(0, tick);
            return name + "<" + string.Join(", ", type.GetGenericArguments().Select(CName)) + ">";
        }

        /// <summary>
        /// The first attribute of type T on the member (inherited ones included), or null.
        /// </summary>
        public static T Attribute<T>(MemberInfo member) where T : System.Attribute
        {
            return System.Attribute.GetCustomAttributes(member, typeof(T), true).OfType<T>().FirstOrDefault();
        }

        public static bool HasAttribute<T>(MemberInfo member) where T : System.Attribute
        {
            return Attribute<T>(member) != null;
        }

        /// <summary>
        /// A new T from its parameterless constructor, or null when T has none.
        /// </summary>
        public static T Create<T>() where T : class
        {
            return (T)typeof(T).Create();
        }

        /// <summary>
        /// The name a member is shown and bound under: the name given by its VisibleAttribute,
        /// NameAttribute or SerializeAttribute, in that order, else its own name.
        /// </summary>
        public static string TransformName(MemberInfo member)
        {
            string name = Attribute<VisibleAttribute>(member)?.name;
            if (Func.IsEmpty(name)) name = Attribute<NameAttribute>(member)?.name;
            if (Func.IsEmpty(name)) name = Attribute<SerializeAttribute>(member)?.Name;
            return Func.IsEmpty(name) ? member.Name : name;
        }

        /// <summary>
        /// The label of a member: its shown name (TransformName) passed through
        /// DaltaraUti.Translate with the given prefix and flags.
        /// </summary>
        public static string Label(MemberInfo member, string prefix, bool addMissing, bool reportMissing)
        {
            return DaltaraUti.Translate(TransformName(member), addMissing, reportMissing, prefix);
        }

        /// <summary>
        /// The value of the field or property called name on o, converted to T when it is of
        /// another type. A missing member throws MissingMemberException.
        /// </summary>
        public static T GetValue<T>(object o, string name, BindingFlags flags)
        {
            Type type = o.GetType();
            MemberInfo member = (MemberInfo)type.GetProperty(name, flags) ?? type.GetField(name, flags);
            if (member == null) throw new MissingMemberException(type.FullName, name);
            object value = member.Value(o);
            if (value is T t) return t;
            return (T)Convert.ChangeType(value, typeof(T));
        }

        /// <summary>
        /// A copy of the sequence taken now, so the collection it comes from may be changed while
        /// the copy is walked.
        /// </summary>
        public static T[] Secure<T>(IEnumerable<T> items)
        {
            return items.ToArray();
        }
    }
}
