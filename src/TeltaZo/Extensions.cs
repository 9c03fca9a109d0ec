using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace TeltaZo
{
    /// <summary>
    /// Extension methods on types, members, values, strings, enums and colours.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// The parameterless method called name, public or not, under the given flags.
        /// </summary>
        public static MethodInfo FindMethod(this Type type, string name, BindingFlags flags)
        {
            return type.GetMethod(name, flags | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
        }

        /// <summary>
        /// A new instance from the type's public parameterless constructor, or null when it has
        /// none.
        /// </summary>
        public static object Create(this Type type)
        {
            ConstructorInfo ctor = type.GetConstructor(Type.EmptyTypes);
            return ctor == null ? null : ctor.Invoke(null);
        }

        /// <summary>
        /// The fields and properties (indexers left out) found under flags, base classes' first,
        /// each in declaration order; declaredOnly keeps only those the type itself declares.
        /// </summary>
        public static MemberInfo[] GetMembers(this Type type, BindingFlags flags, bool declaredOnly)
        {
            if (declaredOnly) flags |= BindingFlags.DeclaredOnly;
            return type.GetMembers(flags)
                .Where(m => m is FieldInfo || (m is PropertyInfo p && p.GetIndexParameters().Length == 0))
                .OrderBy(m => Depth(m.DeclaringType))
                .ThenBy(m => m.MetadataToken)
                .ToArray();
        }

        static int Depth(Type type)
        {
            int depth = 0;
            for (Type t = type.BaseType; t != null; t = t.BaseType) depth++;
            return depth;
        }

        /// <summary>
        /// True for a property without a setter and for a readonly or const field.
        /// </summary>
        public static bool IsReadOnly(this MemberInfo member)
        {
            switch (member)
            {
                case PropertyInfo p: return !p.CanWrite;
                case FieldInfo f: return f.IsInitOnly || f.IsLiteral;
            }
            return true;
        }

        /// <summary>
        /// The type of the value a field or property holds.
        /// </summary>
        public static Type GetReflectedType(this MemberInfo member)
        {
            return ReflectUti.FieldType(member);
        }

        /// <summary>
        /// Reads the field or property on obj.
        /// </summary>
        public static object Value(this MemberInfo member, object obj)
        {
            switch (member)
            {
                case PropertyInfo p: return p.GetValue(obj, null);
                case FieldInfo f: return f.GetValue(obj);
            }
            throw new ArgumentException(member.Name + " is not a field or property", nameof(member));
        }

        /// <summary>
        /// Writes value into the field or property on obj.
        /// </summary>
        public static void Value(this MemberInfo member, object obj, object value)
        {
            switch (member)
            {
                case PropertyInfo p: p.SetValue(obj, value, null); return;
                case FieldInfo f: f.SetValue(obj, value); return;
            }
            throw new ArgumentException(member.Name + " is not a field or property", nameof(member));
        }

        /// <summary>
        /// The factor vScale holds for the attribute's unitType; false for a missing attribute,
        /// unit type, map or factor.
        /// </summary>
        public static bool TryFactor(this IScaleAttribute scale, Dictionary<object, double> vScale, out double factor)
        {
            factor = 0;
            return scale != null && scale.unitType != null && vScale != null && vScale.TryGetValue(scale.unitType, out factor);
        }

        /// <summary>
        /// A numeric value multiplied by the factor vScale holds for the attribute's unitType, or
        /// with back divided by it (to store a shown value), kept in the value's own type. Any
        /// other value, a missing attribute, map or factor gives the value unchanged.
        /// </summary>
        public static object Duplicates(this object value, IScaleAttribute scale, Dictionary<object, double> vScale, bool back = false)
        {
            if (value == null || !scale.TryFactor(vScale, out double factor)) return value;
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    double d = Convert.ToDouble(value);
                    return Convert.ChangeType(back ? d / factor : d * factor, value.GetType());
            }
            return value;
        }

        public static bool IsNotNull(this string value)
        {
            return value != null;
        }

        /// <summary>
        /// True when the string is neither null nor empty.
        /// </summary>
        public static bool hasValue(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// The invariant name of an enum value: its NameAttribute, else its own name; lowerCase
        /// gives it in lower case.
        /// </summary>
        public static string ToStringInv(this Enum value, bool lowerCase)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            string name = field == null ? null : ReflectUti.Attribute<NameAttribute>(field)?.name;
            if (name == null) name = value.ToString();
            return lowerCase ? name.ToLowerInvariant() : name;
        }

        /// <summary>
        /// The colour as "#RRGGBB".
        /// </summary>
        public static string ToHex(this Color color)
        {
            return "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }
    }
}
