/*
 * Defines an empty, internal, sealed marker attribute class within this assembly's
 * Microsoft.CodeAnalysis namespace.
 */
namespace Microsoft.CodeAnalysis
{
    using System;

    internal sealed class EmbeddedAttribute : Attribute { }
}
