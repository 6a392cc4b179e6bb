/*
 * Maps the eligibility response to a result by turning the address change's channel string into
 * the Channel enum, falling back to Channel.None when that string cannot be parsed.
 */
using System;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.ProfileChange;
using Bellalin.Mobile.Services.Customer.ProfileChange.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Customer.ProfileChange
{
    public class ProfileChangeEligibilityResponseMapper : IRestServiceResponseMapper<ProfileChangeEligibilityResponse, ProfileChangeEligibilityResult>
    {
        public ServiceResult<ProfileChangeEligibilityResult> Map(ProfileChangeEligibilityResponse response)
        {
            Throw.IfNull(response, nameof(response));

            return new ServiceResult<ProfileChangeEligibilityResult>(new ProfileChangeEligibilityResult(
                new ProfileChangeEligibility
                { 
                    Channel = ConvertToChannel(response.AddressChange.Channel)
                }));
        }

        private Channel ConvertToChannel(string channel)
        {
            try
            {
                // Enum.Parse matches names case-sensitively and also accepts numeric text, so "2"
                // yields (Channel)2 even if no member has that value; null or unknown names throw
                // and become Channel.None.
                return (Channel)Enum.Parse(typeof(Channel), channel);
            }
            catch (Exception)
            {
                return Channel.None;
            }
        }
    }
}
