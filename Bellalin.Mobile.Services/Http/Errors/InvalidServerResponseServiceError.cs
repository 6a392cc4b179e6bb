/*
 * Error for an unacceptable server reply. Its tag appends the status code, so a 404 reads
 * "InvalidServerResponse: NotFound".
 */
using System.Diagnostics.CodeAnalysis;
using System.Net;

namespace Bellalin.Mobile.Services.Http.Errors
{
    [ExcludeFromCodeCoverage]
    public sealed class InvalidServerResponseServiceError : ServiceError
    {
        public override string ErrorTag => $"{nameof(InvalidServerResponseServiceError).Replace(nameof(ServiceError), string.Empty)}: {HttpStatusCode}";

        public HttpStatusCode HttpStatusCode { get; set; }
    }
}
