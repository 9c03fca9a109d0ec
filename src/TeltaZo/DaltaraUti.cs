using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace TeltaZo
{
    /// <summary>
    /// Helpers of the field builders: stacks, texts, member reads, enum texts and decimals.
    /// </summary>
    public static class DaltaraUti
    {
        /// <summary>
        /// The top of the stack, or the default value when the stack is null or empty.
        /// </summary>
        public static T PeekSecure<T>(Stack<T> stack)
        {
            return stack != null && stack.Count > 0 ? stack.Peek() : default(T);
        }

        /// <summary>
        /// The text to show for text under the localization prefix. This library holds no
        /// translation table, so the text comes back as given (null stays null), and there is no
        /// missing entry to add or report.
        /// </summary>
        public static string Translate(string text, bool addMissing, bool reportMissing, string prefix)
        {
            return text;
        }

        /// <summary>
        /// True when the field definition (one of AutoFieldsControl's definition attributes) has
        /// a tooltip text.
        /// </summary>
        public static bool HasTooltip(AutoFieldsControl.DataDefinitionAttribute definition)
        {
            return !string.IsNullOrEmpty(definition.tooltip);
        }

        public static Type GetMemberType(MemberInfo member)
        {
            return ReflectUti.FieldType(member);
        }

        public static object GetMemberValue(MemberInfo member, object instance)
        {
            return member.Value(instance);
        }

        /// <summary>
        /// The text of an enum value: its TextAttribute, else its DescriptionAttribute, else its
        /// name.
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            if (field == null) return value.ToString();
            TextAttribute text = ReflectUti.Attribute<TextAttribute>(field);
            if (text != null) return text.text;
            DescriptionAttribute description = ReflectUti.Attribute<DescriptionAttribute>(field);
            return description != null ? description.Description : value.ToString();
        }

        /// <summary>
        /// The enum value itself, or with asNumber its underlying integer.
        /// </summary>
        public static object GetEnumValue(Enum value, bool asNumber)
        {
            if (!asNumber) return value;
            return Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
        }

        /// <summary>
        /// The decimals to show once a value is multiplied by scale: one fewer for each power of
        /// ten the scale adds, one more for each it takes away (2 decimals at scale 1000 give -1,
        /// at scale 0.01 give 4). Without allowNegative the result is at least 0. A scale that
        /// is not a positive number leaves decimals as they are.
        /// </summary>
        public static int ScaledDecimals(int decimals, double scale, bool allowNegative)
        {
            if (!(scale > 0) || double.IsInfinity(scale)) return decimals;
            int result = decimals - (int)Math.Round(Math.Log10(scale));
            return allowNegative || result > 0 ? result : 0;
        }
    }
}
