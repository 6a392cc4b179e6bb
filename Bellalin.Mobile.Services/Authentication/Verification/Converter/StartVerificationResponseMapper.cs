/*
 * Wraps a start-verification reply as a Success result carrying the applicant id and SDK token.
 * The response is dereferenced directly, so it must not be null.
 */
using Bellalin.Mobile.Services.Authentication.Verification.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Verification.Converter
{
    public class StartVerificationResponseMapper : IRestServiceResponseMapper<StartVerificationResponse, StartVerificationResult>
    {
        public ServiceResult<StartVerificationResult> Map(StartVerificationResponse response) => new ServiceResult<StartVerificationResult>(
            new StartVerificationResult(
                StartVerificationStatus.Success,
                response.ApplicantId,
                response.SdkToken)
            );
    }
}
