using NHibernate.Mapping.Attributes;
using System;
using System.Reflection;

namespace Meltalix.DB
{
    public static class EntityExtension
    {
        /// <summary>
        /// Sprawdza przed zapisem, czy teksty mieszczą się w kolumnach ([Property(Length)]); przy
        /// za długim rzuca wyjątek z nazwą pola.
        /// </summary>
        public static void ValidateEntity(this IEntity entity)
        {
            foreach (var p in entity.GetType().GetProperties())
            {
                var attr = p.GetCustomAttribute<PropertyAttribute>(true);
                if (attr == null || attr.Length <= 0 || p.PropertyType != typeof(string))
                {
                    continue;
                }
                var value = (string)p.GetValue(entity);
                if (value != null && value.Length > attr.Length)
                {
                    throw new Exception($"Pole {p.Name} może mieć najwyżej {attr.Length} znaków, ma {value.Length}.");
                }
            }
        }
    }
}
