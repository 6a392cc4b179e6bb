/*
 * A sealed exception that carries a message and, optionally, the exception that caused it, with no
 * state of its own.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Support.Http.Request
{
    /// <summary>
    /// Code-coverage tools skip this class; its constructors only pass their arguments to
    /// System.Exception.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class RequestBuilderException : System.Exception
    {
        public RequestBuilderException(string message)
            : base(message)
        {
        }

        public RequestBuilderException(string message, System.Exception innerException) 
            : base(message, innerException)
        {
        }
    }
}
