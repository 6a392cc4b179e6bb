/*
 * Exception for resource writing errors; BaseResourceWriter does not throw it, so its file calls
 * pass System.IO exceptions straight through.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Components.Resource.Writer
{
    [ExcludeFromCodeCoverage]
    public sealed class ResourceWriterException : Exception
    {
        public ResourceWriterException(string message) : base(message)
        {
        }

        public ResourceWriterException(string message, Exception innerException) : base(
            message, innerException)
        {
        }
    }
}
