/*
 * Maps an HTTP reply for an email check to an EmailValidationResult using only its status code;
 * the body is never read.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.Services.Authentication.Registration.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Registration.Converter
{
    public class EmailValidationResponseMapper : IRestServiceResponseMapper<HttpResponseMessage, EmailValidationResult>
    {
        /// <summary>
        /// Three codes are recognised: 200 gives Valid, 400 gives Invalid and 409 gives
        /// AlreadyInUse. Any other code, for example 404 or 500, falls to Unknown below rather than
        /// failing.
        /// </summary>
        private static readonly IDictionary<HttpStatusCode, EmailValidationStatus> StatusMap = new Dictionary<HttpStatusCode, EmailValidationStatus>
        {
            { HttpStatusCode.OK, EmailValidationStatus.Valid },
            { HttpStatusCode.BadRequest, EmailValidationStatus.Invalid },
            { HttpStatusCode.Conflict, EmailValidationStatus.AlreadyInUse }
        };

        public ServiceResult<EmailValidationResult> Map(HttpResponseMessage response)
        {
            Throw.IfNull(response, nameof(response));
            
            if (!StatusMap.TryGetValue(response.StatusCode, out EmailValidationStatus status))
            {
                status = EmailValidationStatus.Unknown;
            }

            // The status is wrapped twice, first in the result type and then in a ServiceResult,
            // matching the return shape of the other mappers.
            var operationResult = new EmailValidationResult(status);
            return new ServiceResult<EmailValidationResult>(operationResult);
        }
    }
}
