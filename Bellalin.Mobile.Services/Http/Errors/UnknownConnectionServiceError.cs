/*
 * Returned when an HttpConnectionException has the error type Unknown; its tag is
 * "UnknownConnectionError".
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Http.Errors
{
    [ExcludeFromCodeCoverage]
    public sealed class UnknownConnectionServiceError : ServiceError
    {
        public override string ErrorTag => "UnknownConnectionError";
    }
}
