#nullable enable

namespace System.Runtime.Versioning
{
    /// <summary>
    /// Stub definition of System.Runtime.Versioning.SupportedOSPlatformAttribute for Android
    /// This type is needed for users with 
    /// EnableSplitLanguage = true
    /// EnableNullableReferenceAttributes = true
    /// 
    /// Otherwise, you'll see an error when calling methods from this AAR such as:
    ///   error CS0518: Predefined type 'System.Runtime.Versioning.SupportedOSPlatformAttribute' is not defined or imported
    /// </summary>
    [global::System.Diagnostics.Conditional("NEVER")] //THIS MAKES THIS ATTRIBUTE STUB EAT ALL INVOCATIONS
    [global::System.AttributeUsage(
        AttributeTargets.Assembly
        | AttributeTargets.Module
        | AttributeTargets.Class
        | AttributeTargets.Struct
        | AttributeTargets.Constructor
        | AttributeTargets.Method
        | AttributeTargets.Property
        | AttributeTargets.Event,
        Inherited = false, AllowMultiple = true)]
    internal sealed class SupportedOSPlatformAttribute : global::System.Attribute
    {
        /// <summary>
        /// The platform name is accepted only so that attribute usages compile. Because of
        /// Conditional("NEVER"), usages are left out of the built assembly unless a NEVER symbol is
        /// defined.
        /// </summary>
        public SupportedOSPlatformAttribute(string platformName) { }
    }
}
