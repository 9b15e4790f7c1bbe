using System;
using System.Reflection;

namespace Common.Functions
{
    public static class ClassExt
    {
        /// <summary>
        /// The type's public instance properties.
        /// </summary>
        public static PropertyInfo[] ReadProperties(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
        }
    }
}
