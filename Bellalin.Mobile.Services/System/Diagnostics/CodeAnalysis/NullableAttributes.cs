/*
 * Declares the nullable-analysis attributes NotNull and NotNullIfNotNull as internal types in
 * System.Diagnostics.CodeAnalysis, so this assembly can annotate nullability for compiler flow
 * analysis.
 */
using System;

namespace System.Diagnostics.CodeAnalysis
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.ReturnValue, Inherited = false)]
    internal sealed class NotNullAttribute : Attribute
    {
        public NotNullAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, AllowMultiple = true, Inherited = false)]
    internal sealed class NotNullIfNotNullAttribute : Attribute
    {
        /// <summary>
        /// Names the parameter whose non-null value guarantees the annotated target is non-null.
        /// </summary>
        public string ParameterName { get; }

        public NotNullIfNotNullAttribute(string parameterName) => ParameterName = parameterName;
    }
}
