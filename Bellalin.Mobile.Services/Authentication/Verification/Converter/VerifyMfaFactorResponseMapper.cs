/*
 * Works out an MFA verification status from a verify-factor reply and returns it together with
 * every reply field, copied into a VerifyMfaFactorResult.
 */
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Services.Authentication.Verification.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Verification.Converter
{
    public class VerifyMfaFactorResponseMapper : IRestServiceResponseMapper<VerifyMfaFactorResponse, VerifyMfaFactorResult>
    {
        /// <summary>
        /// Matched with ordinary case-sensitive string equality, so only this exact uppercase value
        /// counts.
        /// </summary>
        private const string BadFactorCodeKey = "BAD_FACTOR_CODE";

        public ServiceResult<VerifyMfaFactorResult> Map(VerifyMfaFactorResponse response)
        {
            // Unknown remains when neither branch matches, for example when code_verified is false
            // with any failure reason other than BAD_FACTOR_CODE.
            var status = MfaFactorVerificationStatus.Unknown;

            // Success needs both a verified code and an access token that passes
            // IsNotNullOrWhitespace. A verified code with an empty token falls through to the
            // failure-reason check.
            if (response.CodeVerified && response.AccessToken.IsNotNullOrWhitespace())
            {
                status = MfaFactorVerificationStatus.Success;    
            }
            else if(response.FailureReason == BadFactorCodeKey)
            {
                status = MfaFactorVerificationStatus.BadFactorCode;    
            }     

            var verifyMfaFactorServiceResult = new VerifyMfaFactorResult(status, 
                response.AccessToken,
                response.ExpiresIn,
                response.TokenType,
                response.Scopes,
                response.CodeVerified,
                response.FailureReason);

            return new ServiceResult<VerifyMfaFactorResult>(verifyMfaFactorServiceResult);
        }
        
    }
}
