/*
 * Error that RestServiceErrorMapper returns for a JsonException or JsonReaderException; its tag is
 * "ParseError".
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Errors
{
    [ExcludeFromCodeCoverage]
    public sealed class ParseServiceError : ServiceError
    {
        public override string ErrorTag => "ParseError";
    }
}
