/*
 * Carries the inputs for a property-to-property binding: source and destination objects, each with
 * slots for its property as a typed expression and as PropertyInfo, sharing TDataType.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Bellalin.Mobile.ViewModels.Binding
{
    public class PropertyToPropertyBindingDescription<TSource, TDestination, TDataType>
    {
        public TSource SourceObject { get; set; }
        public Expression<Func<TSource, TDataType>> SourcePropertyExpression { get; set; }
        public PropertyInfo SourcePropertyInfo { get; set; }
        public TDestination DestinationObject { get; set; }
        public Expression<Func<TDestination, TDataType>> DestinationPropertyExpression { get; set; }
        public PropertyInfo DestinationPropertyInfo { get; set; }
    }
}
