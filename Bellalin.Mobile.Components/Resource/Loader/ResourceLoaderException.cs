/*
 * Exception raised by resource loaders; the base loader uses it to wrap a file-not-found error
 * with a message naming the full path it tried.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Components.Resource.Loader
{
    [ExcludeFromCodeCoverage]
    public sealed class ResourceLoaderException : Exception
    {
        public ResourceLoaderException(string message) : base(message)
        {
        }

        public ResourceLoaderException(string message, Exception innerException) : base(
            message, innerException)
        {
        }
    }
}
