/*
 * Declares the NotNull and NotNullIfNotNull nullability attributes in
 * System.Diagnostics.CodeAnalysis for code analysis to read. Both are internal and sealed, and
 * neither is inherited.
 */
using System;


namespace System.Diagnostics.CodeAnalysis
{
    [AttributeUsageAttribute(AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, Inherited = false)]
    internal sealed class NotNullAttribute : Attribute
    {
        public NotNullAttribute()
        {
        }
    }

    /// <summary>
    /// AllowMultiple lets one target carry several of these, each naming a different parameter.
    /// </summary>
    [AttributeUsageAttribute(
        AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue,
        AllowMultiple = true,
        Inherited = false)]
    internal sealed class NotNullIfNotNullAttribute : Attribute
    {
        public NotNullIfNotNullAttribute(string parameterName)
        {
            this.ParameterName = parameterName;
        }

        /// <summary>
        /// Names the parameter whose non-null value means the marked target is also non-null.
        /// </summary>
        public string ParameterName { get; }
    }
}
