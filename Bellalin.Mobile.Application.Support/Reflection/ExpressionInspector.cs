/*
 * Pulls the PropertyInfo out of a lambda such as x => x.Name, so callers can name a property by
 * expression. Both public methods rely on GetMemberExpression, which accepts a direct member
 * access or one wrapped in a conversion, and returns null for anything else.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Application.Support.Reflection
{
    public class ExpressionInspector : IExpressionInspector
    {
        public bool IsPropertyExpression<TTarget, TType>(Expression<Func<TTarget, TType>> expression) => GetMemberExpression(expression)?.Member is PropertyInfo;

        public PropertyInfo GetPropertyInfo<TTarget, TType>(Expression<Func<TTarget, TType>> expression)
        {
            Throw.IfNull(expression, nameof(expression));

            // A field access yields a FieldInfo and a method call yields no member expression, so
            // both reach the throw.
            if (!(GetMemberExpression(expression)?.Member is PropertyInfo property))
            {
                throw new InvalidOperationException("Expression does not access a property");
            }

            return property;
        }

        private MemberExpression GetMemberExpression<TTarget, TType>(Expression<Func<TTarget, TType>> expression)
        {
            MemberExpression me = null;
            if (expression.Body is MemberExpression memberExpression)
            {
                me = memberExpression;
            }
            else if ((expression.Body is UnaryExpression ue) && ue.NodeType == ExpressionType.Convert)
            {
                // A Convert node appears when the value is converted to TType. In x =>
                // (object)x.Age with an int Age, the operand holds the member access.
                if (ue.Operand is MemberExpression operand)
                {
                    me = operand;
                }
            }

            return me;
        }
    }
}
