/*
 * Internal copy of the NotNullIfNotNull nullable-analysis attribute. It marks a return value,
 * property or parameter as non-null whenever the named parameter is non-null, and may be applied
 * more than once.
 */
using System;

namespace System.Diagnostics.CodeAnalysis
{
    [AttributeUsage(
        AttributeTargets.Parameter
        | AttributeTargets.Property
        | AttributeTargets.ReturnValue, AllowMultiple = true, Inherited = false)]
    internal sealed class NotNullIfNotNullAttribute : Attribute
    {
        public NotNullIfNotNullAttribute(string parameterName) => ParameterName = parameterName;

        public string ParameterName { get; }
    }
}
