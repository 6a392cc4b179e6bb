/*
 * Parses the enrolled-factor text of a preference reply into an MfaPreference and wraps it,
 * together with the contact detail, in a result.
 */
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Services.Authentication.Verification.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Verification.Converter
{
    public class GetMfaPreferenceResponseMapper : IRestServiceResponseMapper<GetMfaPreferenceResponse, GetMfaPreferenceServiceResult>
    {
        public ServiceResult<GetMfaPreferenceServiceResult> Map(GetMfaPreferenceResponse response)
        {
            // Parsing ignores case. An unrecognised or null EnrolledFactor raises no error and
            // leaves preference at default(MfaPreference).
            System.Enum.TryParse<MfaPreference>(response.EnrolledFactor, true, out MfaPreference preference);

            var getMfaPreferenceServiceResult = new GetMfaPreferenceServiceResult(preference, response.FactorContactDetail);

            return new ServiceResult<GetMfaPreferenceServiceResult>(getMfaPreferenceServiceResult);
        }
    }
}
