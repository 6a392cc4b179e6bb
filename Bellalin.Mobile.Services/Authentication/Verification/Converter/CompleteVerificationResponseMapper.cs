/*
 * Turns a complete-verification reply into a result whose status is always Success and which
 * carries the applicant id from the reply.
 */
using System.Net.Http;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Services.Authentication.Verification.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Verification.Converter
{
    public class CompleteVerificationResponseMapper : 
        IRestServiceResponseMapper<CompleteVerificationResponse, CompleteVerificationResult>
    {
        public ServiceResult<CompleteVerificationResult> Map(CompleteVerificationResponse response)
        {
            // The null-conditional access means a null response still produces a Success result,
            // just with a null applicant id.
            return new ServiceResult<CompleteVerificationResult>(
                new CompleteVerificationResult(CompleteVerificationStatus.Success, response?.ApplicantId)
            );
        }
    }
}
