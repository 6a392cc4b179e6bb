/*
 * Internal nullable-analysis attribute stating that a return, property or parameter is non-null
 * when the parameter named in ParameterName is non-null; it can be applied more than once.
 */
using System;

namespace System.Diagnostics.CodeAnalysis {
    [AttributeUsage (AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, AllowMultiple = true, Inherited = false)]
	internal sealed class NotNullIfNotNullAttribute : Attribute {
        public NotNullIfNotNullAttribute (string parameterName)
        {
            ParameterName = parameterName;
        }

        public string ParameterName { get; }
    }
}
