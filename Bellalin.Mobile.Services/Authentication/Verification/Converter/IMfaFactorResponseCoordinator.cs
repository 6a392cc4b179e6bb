/*
 * Turns MFA responses into service results for three operations: reading the preference,
 * generating a factor and verifying a factor. Each operation has one overload for the typed
 * response and one for an exception.
 */
using System;
using System.Net.Http;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Services.Authentication.Verification.Models;

namespace Bellalin.Mobile.Services.Authentication.Verification.Converter
{
    public interface IMfaFactorResponseCoordinator
    {
        ServiceResult<GetMfaPreferenceServiceResult> ConvertGetMfaPreference(
            GetMfaPreferenceResponse response);

        ServiceResult<GetMfaPreferenceServiceResult> ConvertGetMfaPreference(
            Exception ex);

        ServiceResult<GenerateMfaFactorServiceResult> ConvertGenerateMfaFactor(
            GenerateMfaFactorResponse response);

        ServiceResult<GenerateMfaFactorServiceResult> ConvertGenerateMfaFactor(
            Exception ex);

        /// <summary>
        /// Unlike the other GenerateMfaFactor overloads, this one maps a raw HTTP response to a
        /// MfaFactorGenerationStatus result.
        /// </summary>
        ServiceResult<MfaFactorGenerationStatus> ConvertGenerateMfaFactor(
            HttpResponseMessage response);

        ServiceResult<VerifyMfaFactorResult> ConvertVerifyMfaFactor(
            VerifyMfaFactorResponse response);

        ServiceResult<VerifyMfaFactorResult> ConvertVerifyMfaFactor(
            Exception ex);
    }
}
