/*
 * Sealed exception carrying a message and, optionally, an inner cause, both forwarded unchanged to
 * the base Exception constructors.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Components.Firebase
{
    [ExcludeFromCodeCoverage]
    public sealed class FirebaseException : Exception
    {
        public FirebaseException(string message)
            : base(message)
        {
        }

        public FirebaseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
