/*
 * Exception type for cryptographic failures, carrying a message and optionally the underlying
 * exception that caused it.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Components.Crypto
{
    [ExcludeFromCodeCoverage]
    public sealed class CryptoException: Exception
    {
        public CryptoException(string message): base(message) { }

        public CryptoException(string message, Exception innerException): base(message, innerException) { }
    }
}
