/*
 * Returned when an HttpConnectionException reports NoNetworkConnection; its fixed tag is
 * "NoNetworkConnectionError".
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Http.Errors
{
    [ExcludeFromCodeCoverage]
    public sealed class NoInternetConnectionServiceError : ServiceError
    {
        public override string ErrorTag => "NoNetworkConnectionError";
    }
}
