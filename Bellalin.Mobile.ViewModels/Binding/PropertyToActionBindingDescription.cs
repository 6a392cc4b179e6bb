/*
 * Carries the inputs for a property-to-action binding: the source object, slots for the property
 * as a typed expression and as PropertyInfo, and the action.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Bellalin.Mobile.ViewModels.Binding
{
    public class PropertyToActionBindingDescription<TSource, TDataType>
    {
        public TSource SourceObject { get; set; }
        public Expression<Func<TSource, TDataType>> SourcePropertyExpression { get; set; }
        public PropertyInfo SourcePropertyInfo { get; set; }
        public Action<TDataType> Action { get; set; }
    }
}
