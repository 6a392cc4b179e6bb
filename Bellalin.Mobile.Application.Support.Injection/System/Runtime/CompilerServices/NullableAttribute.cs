namespace System.Runtime.CompilerServices
{

    using System;

    /// <summary>
    /// Indicates the language's nullable reference type's nullability <see cref="NullableFlags" /> for
    /// members and parameters as a byte or array of bytes.
    /// </summary>
	[AttributeUsage(
        AttributeTargets.Class
        | AttributeTargets.Event
        | AttributeTargets.Field
        | AttributeTargets.GenericParameter
        | AttributeTargets.Parameter
        | AttributeTargets.Property
        | AttributeTargets.ReturnValue,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        /// <summary>
        /// The nullability flags.
        /// </summary>
        public readonly byte[] NullableFlags;

        /// <summary>
        /// Initializes the attribute with the specified nullablity <paramref name="inputFlags" />.
        /// </summary>
        /// <param name="inputFlags">The nullablity flag.</param>
        public NullableAttribute(byte inputFlags) => NullableFlags = new[] { inputFlags };

        /// <summary>
        /// Initializes the attribute with the specified nullablity <paramref name="inputFlags" />.
        /// </summary>
        /// <param name="inputFlags">The nullablity flags.</param>
        public NullableAttribute(byte[] inputFlags) => NullableFlags = inputFlags;
    }
}
