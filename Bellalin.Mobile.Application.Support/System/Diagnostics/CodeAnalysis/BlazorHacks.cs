#nullable enable

using System.Diagnostics.CodeAnalysis;

// Use standard namespace as applications would expect

namespace System.Diagnostics.CodeAnalysis
{
    /// <summary> Allows the annotation of a reference-type to indicate that its property values will not be null. </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, Inherited = false)]
    internal sealed class NotNullAttribute : Attribute {}
    
    /// support for nullable references in MVVMCross
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, AllowMultiple = true, Inherited = false)]
    internal sealed class NotNullIfNotNullAttribute : Attribute
    {
        /// <summary>
        /// The name is given as a string, so renaming the parameter does not update it.
        /// </summary>
        public NotNullIfNotNullAttribute(string parameterName) => ParameterName = parameterName;
        public string ParameterName { get; }
    }
}
