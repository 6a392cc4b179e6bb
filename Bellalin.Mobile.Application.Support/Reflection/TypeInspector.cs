/*
 * Reads attributes on types and lists public instance properties through reflection. The property
 * queries build on GetProperties. An optional property predicate narrows the list first.
 * Properties without TAttribute are then dropped, and an optional attribute predicate filters on
 * the attribute instance. Without a predicate, a method returns the collection it already holds
 * rather than a filtered copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Error.Exception;
 
namespace Bellalin.Mobile.Application.Support.Reflection
{
    public class TypeInspector
        : ITypeInspector
    {
        /// <inheritdoc />
        public TAttribute GetAttribute<TAttribute, TType>() where TAttribute : Attribute
        {
            // With inherit true, an attribute on a base class is found too. The result is null
            // when the attribute is absent. GetCustomAttribute throws AmbiguousMatchException if
            // more than one instance applies.
            return typeof(TType).GetCustomAttribute<TAttribute>(true);
        }

        /// <inheritdoc />
        public TAttribute GetAttribute<TAttribute>(Type type) where TAttribute : Attribute
        {
            Throw.IfNull(type, "type");
            return type.GetCustomAttribute<TAttribute>(true);
        }

        /// <inheritdoc />
        public IList<PropertyInfo> GetProperties<TType>(Func<PropertyInfo, bool> predicate = null)
        {
            return GetProperties(typeof(TType), predicate);
        }

        /// <inheritdoc />
        public IList<PropertyInfo> GetProperties(Type type, Func<PropertyInfo, bool> predicate = null)
        {
            Throw.IfNull(type, "type");

            IList<PropertyInfo> allProperties = null;
            IList<PropertyInfo> filtered = null;

            // Public with Instance returns public instance properties, inherited ones included.
            // FlattenHierarchy only affects static members, which Instance already excludes.
            allProperties = type.GetProperties(BindingFlags.FlattenHierarchy | BindingFlags.Public | BindingFlags.Instance);

            if (predicate != null)
            {
                filtered = allProperties.Where(prop => predicate(prop))
                    .ToList();
            }

            // The unfiltered result is the array from Type.GetProperties, so Add on it throws
            // NotSupportedException, whereas a filtered result is a List.
            return filtered ?? allProperties;
        }

        /// <inheritdoc />
        public IList<PropertyInfo> GetPropertiesWithAttribute<TType, TAttribute>(Func<TAttribute, bool> predicate = null)
            where TAttribute : Attribute
        {
            return this.GetPropertiesWithAttribute(typeof(TType), predicate);
        }

        /// <inheritdoc />
        public IList<PropertyInfo> GetPropertiesWithAttribute<TAttribute>(Type type, Func<TAttribute, bool> predicate = null)
            where TAttribute : Attribute
        {
            IList<PropertyInfo> allProperties = null;
            IList<PropertyInfo> filtered = null;

            // inherit false counts only the attribute as it appears on the property reflected
            // here.
            allProperties = GetProperties(type, prop => prop.IsDefined(typeof(TAttribute), false));

            if (predicate != null)
            {
                // The predicate gets a single attribute instance. If several TAttribute instances
                // apply, GetCustomAttribute throws AmbiguousMatchException before the predicate
                // runs.
                filtered = allProperties.Where(prop => predicate(prop.GetCustomAttribute<TAttribute>()))
                    .ToList();
            }

            return filtered ?? allProperties;
        }

        /// <inheritdoc />
        public IList<PropertyInfo> GetPropertiesWithAttribute<TType, TAttribute>(Func<PropertyInfo, bool> propertyPredicate,
                                                                                 Func<TAttribute, bool> attributePredicate = null)
            where TAttribute : Attribute
        {
            // The property predicate is applied before the attribute filter, so it sees every
            // public instance property.
            return this.GetPropertiesWithAttribute<TAttribute>(typeof(TType), propertyPredicate, attributePredicate);
        }

        /// <inheritdoc />
        public IList<PropertyInfo> GetPropertiesWithAttribute<TAttribute>(Type type, Func<PropertyInfo, bool> propertyPredicate,
                                                                          Func<TAttribute, bool> attributePredicate = null)
            where TAttribute : Attribute
        {
            IList<PropertyInfo> allProperties = null;
            IList<PropertyInfo> filtered = null;

            // A null propertyPredicate lets every public instance property through. The attribute
            // check always follows, so this result is a List either way.
            allProperties = this.GetProperties(type, propertyPredicate)
                .Where(prop => prop.IsDefined(typeof(TAttribute), false))
                .ToList();

            if (attributePredicate != null)
            {
                // Only the attribute predicate is optional here; properties that lack TAttribute
                // were already removed above.
                filtered = allProperties.Where(prop => attributePredicate(prop.GetCustomAttribute<TAttribute>()))
                    .ToList();
            }

            return filtered ?? allProperties;
        }
    }
}
