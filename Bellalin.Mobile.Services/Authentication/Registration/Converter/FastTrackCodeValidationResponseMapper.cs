/*
 * Converts a fast-track code check reply into a result by parsing its Status text into the
 * UserRegistrationCodeValidationStatus enum.
 */
using System;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.User;
using Bellalin.Mobile.Services.Authentication.Registration.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Registration.Converter
{
    public class FastTrackCodeValidationResponseMapper : IRestServiceResponseMapper<FastTrackCodeValidationResponse, FastTrackCodeValidationResult>
    {
        public ServiceResult<FastTrackCodeValidationResult> Map(FastTrackCodeValidationResponse response)
        {
            Throw.IfNull(response, nameof(response));

            // This Enum.TryParse overload is case-sensitive, so a null, empty or differently cased
            // Status fails and becomes ResponseResultCouldNotBeParsed instead of throwing.
            if (!Enum.TryParse(response.Status, out UserRegistrationCodeValidationStatus status))
            {
                status = UserRegistrationCodeValidationStatus.ResponseResultCouldNotBeParsed;
            }

            var operationResult = new FastTrackCodeValidationResult(status);
            return new ServiceResult<FastTrackCodeValidationResult>(operationResult);
        }
    }
}
