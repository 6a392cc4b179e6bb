/*
 * Maps the HTTP status code of a password update to an UpdatePasswordStatus. The response body is
 * never read, and any status code that is not in the table gives UnknownError.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Converter
{
    /// <summary>
    /// Converts the http response message to <see cref="UpdatePasswordResult"/>.
    /// </summary>
    public class UpdatePasswordResponseMapper : IRestServiceResponseMapper<HttpResponseMessage, UpdatePasswordResult>
    {

        /// <summary>
        /// Unlike the MFA mapper, 200 OK means success here, so a 204 would be UnknownError. 412
        /// Precondition Failed signals that the password policy was not met, and a custom
        /// account-locked code maps to Locked.
        /// </summary>
        private static readonly IDictionary<HttpStatusCode, UpdatePasswordStatus> StatusMap =
            new Dictionary<HttpStatusCode, UpdatePasswordStatus>
            {
                { HttpStatusCode.OK, UpdatePasswordStatus.Success },
                { HttpStatusCode.Forbidden, UpdatePasswordStatus.Forbidden },
                { HttpStatusCode.NotFound, UpdatePasswordStatus.NotFound },
                { HttpStatusCode.MethodNotAllowed, UpdatePasswordStatus.MethodNotAllowed },
                { HttpStatusCode.NotAcceptable, UpdatePasswordStatus.NotAcceptable },
                { HttpStatusCode.PreconditionFailed, UpdatePasswordStatus.PasswordPolicyNotMet },
                { AuthenticationHttpStatusCodes.AccountLocked, UpdatePasswordStatus.Locked },
                { HttpStatusCode.Unauthorized, UpdatePasswordStatus.Unauthorised }
            };

        /// <inheritdoc />
        public ServiceResult<UpdatePasswordResult> Map(HttpResponseMessage response)
        {
            Throw.IfNull(response, nameof(response));

            // A 500 response, for example, finds no entry and becomes UnknownError.
            var status = StatusMap.TryGetValue(response.StatusCode, out var result)
                ? result
                : UpdatePasswordStatus.UnknownError;

            // The outcome travels only in the status, and no error is set even for failures.
            return new ServiceResult<UpdatePasswordResult>(new UpdatePasswordResult(status));
        }
    }
}
