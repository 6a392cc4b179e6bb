/*
 * Maps a generate-factor reply onto a result that always reports Success and copies the OTP
 * lifetime, remaining quiet window, generated factor and contact detail unchanged.
 */
using System.Net.Http;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Services.Authentication.Verification.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Verification.Converter
{
    public class GenerateMfaFactorResponseMapper : IRestServiceResponseMapper<GenerateMfaFactorResponse, GenerateMfaFactorServiceResult>
    {
        public ServiceResult<GenerateMfaFactorServiceResult> Map(GenerateMfaFactorResponse response)
        {
            // The response is dereferenced directly here, so a null response throws
            // NullReferenceException instead of yielding a result.
            return
                new ServiceResult<GenerateMfaFactorServiceResult>(
                    new GenerateMfaFactorServiceResult(
                        MfaFactorGenerationStatus.Success, 
                        response.GenerateOtpLifetimeInSeconds, 
                        response.GenerateOtpQuietWindowRemaining, 
                        response.FactorGenerated,
                        response.FactorContactDetail));
        }
    }
}
