namespace System.Runtime.CompilerServices
{

    using System;

    /// <summary>
    /// Indicates the language's nullable reference type's nullability <see cref="Flag" /> for members and parameters in a context,
    /// such as <Nullable(1) /> for a context where all reference type annotations are for non-nullable reference types.
    /// </summary>
	[AttributeUsage(
        AttributeTargets.Class
        | AttributeTargets.Delegate
        | AttributeTargets.Interface
        | AttributeTargets.Method
        | AttributeTargets.Struct,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        /// <summary>
        /// The nullability flag.
        /// </summary>
        public readonly byte Flag;

        /// <summary>
        /// Initializes the attribute with the specified nullablity <paramref name="inputFlag" />.
        /// </summary>
        /// <param name="inputFlag">The nullablity flag.</param>
        public NullableContextAttribute(byte inputFlag)
        {
            // The flag is stored unchecked; this attribute only records the value given and
            // applies no meaning to it.
            this.Flag = inputFlag;
        }
    }
}
