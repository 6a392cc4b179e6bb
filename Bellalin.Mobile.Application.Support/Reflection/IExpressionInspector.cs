/*
 * Contract for checking whether a lambda expression selects a property, and for getting that
 * property's PropertyInfo.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Bellalin.Mobile.Application.Support.Reflection
{
    public interface IExpressionInspector
    {
        bool IsPropertyExpression<TTarget, TType>(Expression<Func<TTarget, TType>> expression);
        PropertyInfo GetPropertyInfo<TTarget, TType>(Expression<Func<TTarget, TType>> expression);
    }
}
