/*
 * Exception for URI invocation component errors, built from a message alone, with no inner
 * exception.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Components.UriInvocation
{
    [ExcludeFromCodeCoverage]
    public sealed class UriComponentException : Exception
    {
        public UriComponentException(string message) : base(message)
        {
        }
    }
}
