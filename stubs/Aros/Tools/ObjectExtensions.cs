// Stands in for the missing Aros library: reads and writes an object's public properties by name.
using System;
using System.Reflection;

namespace Aros.Tools
{
    public static class ObjectExtensions
    {
        /// <summary>The value at the path of property names ("Items.Count"); null when a step is null or has no such property.</summary>
        public static object GetPropertyValue(this object obj, string path)
        {
            foreach (string name in path.Split('.'))
                obj = obj?.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance)?.GetValue(obj, null);
            return obj;
        }

        /// <summary>Sets the public property by its name; an object without it is left as it is.</summary>
        public static void SetPropertyValue(this object obj, string name, object value, BindingFlags flags = BindingFlags.Instance)
        {
            obj?.GetType().GetProperty(name, flags | BindingFlags.Public)?.SetValue(obj, value, null);
        }

        public static T GetAttribute<T>(this MemberInfo member) where T : Attribute => (T)Attribute.GetCustomAttribute(member, typeof(T));
    }
}
