/*
 * Exception carrying a message and, optionally, an inner cause, both forwarded unchanged to the
 * base Exception constructors.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Components.Gps
{
    [ExcludeFromCodeCoverage]
    public class GeoComponentException : Exception
    {
        public GeoComponentException(string message)
            : base(message)
        {
        }

        public GeoComponentException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
