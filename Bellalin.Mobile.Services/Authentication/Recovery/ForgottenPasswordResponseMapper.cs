/*
 * Turns a raw HTTP response for the password recovery request into a result that always wraps a
 * status. No code path here yields an error result, because an unknown code becomes a status value
 * instead of an exception; only a null response throws.
 */
namespace Bellalin.Mobile.Services.Authentication.Recovery
{
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Http;
    using Application.Support.Error;
    using Application.Support.Error.Exception;
    using Http.Response;
    using Bellalin.Mobile.Models.Authentication;

    /// <summary>
    /// Maps the HTTP status code of the recovery code request to a status. Only 201 counts as
    /// accepted, and a 200 would map to UnexpectedError.
    /// </summary>
    public class ForgottenPasswordResponseMapper : IRestServiceResponseMapper<HttpResponseMessage, ForgottenPasswordResult>
    {
        /// <summary>
        /// The table is shared by all instances and never written after static initialization, so
        /// concurrent lookups need no locking.
        /// </summary>
        private static readonly IDictionary<HttpStatusCode, ForgottenPasswordStatus> StatusMap =
            new Dictionary<HttpStatusCode, ForgottenPasswordStatus>
            {
                {HttpStatusCode.Created, ForgottenPasswordStatus.ForgottenPasswordServiceAccepted},
                {HttpStatusCode.BadRequest, ForgottenPasswordStatus.ForgottenPasswordServiceRejected},
                {AuthenticationHttpStatusCodes.AccountLocked, ForgottenPasswordStatus.ForgottenPasswordServiceLockedOut},
                {AuthenticationHttpStatusCodes.TooManyRequests, ForgottenPasswordStatus.ServiceDenial}
        };

        public ServiceResult<ForgottenPasswordResult> Map(HttpResponseMessage response)
        {
            // A null response throws here instead of producing a result.
            Throw.IfNull(response, "response");
            // Example: a 404 is not a key, so TryGetValue fails and the status becomes
            // UnexpectedError, while a 400 maps to ForgottenPasswordServiceRejected.
            var status = !StatusMap.TryGetValue(response.StatusCode, out var mappedStatus)
                ? ForgottenPasswordStatus.UnexpectedError
                : mappedStatus;

            // The response body is never read; only the status code feeds the result.
            return new ServiceResult<ForgottenPasswordResult>(new ForgottenPasswordResult(status));
        }
    }
}
