using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation
{
    /// <summary>
    /// The custom base exception type for all exceptions thrown by the Presentation project.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class PresentationException : Exception
    {
        /// <summary>
        /// Wraps a failure message raised by the Presentation project.
        /// </summary>
        public PresentationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the underlying exception so its stack trace survives the rewrap.
        /// </summary>
        public PresentationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
