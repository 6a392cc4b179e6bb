/*
 * Contract for reading attributes and properties through reflection, with each query offered with
 * the type as a generic argument or as a Type value. Property queries can filter on the
 * PropertyInfo, on an attribute instance, or on both.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Bellalin.Mobile.Application.Support.Reflection
{
    public interface ITypeInspector
    {
        TAttribute GetAttribute<TAttribute, TType>() where TAttribute : Attribute;
        TAttribute GetAttribute<TAttribute>(Type type) where TAttribute : Attribute;

        IList<PropertyInfo> GetPropertiesWithAttribute<TType, TAttribute>(Func<TAttribute, bool> predicate = null)
            where TAttribute : Attribute;

        IList<PropertyInfo> GetPropertiesWithAttribute<TAttribute>(Type type, Func<TAttribute, bool> predicate = null)
            where TAttribute : Attribute;

        IList<PropertyInfo> GetProperties<TType>(Func<PropertyInfo, bool> predicate = null);

        IList<PropertyInfo> GetProperties(Type type, Func<PropertyInfo, bool> predicate = null);

        /// <summary>
        /// Takes a property predicate and an optional attribute predicate, unlike the earlier
        /// overload whose only predicate tests the attribute.
        /// </summary>
        IList<PropertyInfo> GetPropertiesWithAttribute<TType, TAttribute>(Func<PropertyInfo, bool> propertyPredicate,
            Func<TAttribute, bool> attributePredicate = null)
            where TAttribute : Attribute;

        IList<PropertyInfo> GetPropertiesWithAttribute<TAttribute>(Type type,
            Func<PropertyInfo, bool> propertyPredicate, Func<TAttribute, bool> attributePredicate = null)
            where TAttribute : Attribute;
    }
}
