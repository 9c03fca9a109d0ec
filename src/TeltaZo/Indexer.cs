using System;
using System.Reflection;

namespace TeltaZo
{
    public static class Indexer<T> where T : class
    {
        /// <summary>
        /// Copies every instance field of from into to, private ones and those of base classes
        /// included (a shallow copy: referenced objects are shared).
        /// </summary>
        public static void copy(T from, T to)
        {
            for (Type type = typeof(T); type != null; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    field.SetValue(to, field.GetValue(from));
                }
            }
        }
    }
}
