/*
 * Maps the HTTP status code of an MFA preference update to an UpdateMfaPreferenceStatus. Only the
 * status code is read and the body is ignored. Any code missing from the table becomes
 * UnknownError.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Authentication.Account.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Account.Converter
{
    /// <summary>
    /// Converts the http response message <see cref="UpdateMfaPreferenceResult"/>.
    /// </summary>
    public class UpdateMfaPreferenceResponseMapper : IRestServiceResponseMapper<HttpResponseMessage, UpdateMfaPreferenceResult>
    {
        /// <summary>
        /// Only 204 No Content counts as success, so a 200 OK maps to UnknownError. The table also
        /// includes the custom account-locked status code.
        /// </summary>
        private static readonly IDictionary<HttpStatusCode, UpdateMfaPreferenceStatus> StatusMap =
            new Dictionary<HttpStatusCode, UpdateMfaPreferenceStatus>
            {
                { HttpStatusCode.NoContent, UpdateMfaPreferenceStatus.Success },
                { HttpStatusCode.Unauthorized, UpdateMfaPreferenceStatus.Unauthorized },
                { HttpStatusCode.Forbidden, UpdateMfaPreferenceStatus.NoUpdateEntitlement },
                { HttpStatusCode.NotFound, UpdateMfaPreferenceStatus.NotFound },
                { AuthenticationHttpStatusCodes.AccountLocked, UpdateMfaPreferenceStatus.UserLocked }
        };

        /// <inheritdoc />
        public ServiceResult<UpdateMfaPreferenceResult> Map(HttpResponseMessage response)
        {
            // Guards the response before its status code is read.
            Throw.IfNull(response, nameof(response));

            var status = StatusMap.TryGetValue(response.StatusCode, out var result)
                ? result
                : UpdateMfaPreferenceStatus.UnknownError;
            
            // Every mapped outcome, failures included, comes back as result data without an error,
            // so callers must inspect Status.
            return new ServiceResult<UpdateMfaPreferenceResult>(new UpdateMfaPreferenceResult(status));
        }
    }
}
