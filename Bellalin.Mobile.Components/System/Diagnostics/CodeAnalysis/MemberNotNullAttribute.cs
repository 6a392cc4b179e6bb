using System;

#nullable disable
namespace System.Diagnostics.CodeAnalysis {

    /// <summary>Specifies that an output will not be null even if the corresponding type allows it.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property |
                    AttributeTargets.ReturnValue, Inherited = false)]
    sealed class NotNullAttribute : Attribute { }

    /// <summary>Specifies that the output will be non-null if the named parameter is non-null.</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue,
        AllowMultiple = true, Inherited = false)]
    sealed class NotNullIfNotNullAttribute : Attribute {
        /// <summary>Initializes a new instance of the <see cref="NotNullIfNotNullAttribute"/> class.</summary>
        /// <param name="parameterName">
        /// The name of the parameter that should not be null to guarantee
        /// that the value annotated with NotNull is not null.
        /// </param>
        public NotNullIfNotNullAttribute(string parameterName) => ParameterName = parameterName;

        /// <summary>
        /// Gets the parameter name the annotated value should not be null if null doesn't get passed.
        /// </summary>
        public string ParameterName { get; }
    }
}
