/*
 * Puts the result factories for the three MFA calls (reading the preference, generating a factor
 * and verifying a factor) behind one object. Callers can pass that object a deserialized body, a
 * raw HTTP response or an exception. Each method forwards to the injected factory for its call and
 * returns that factory's result untouched. Apart from the four factory references set once in the
 * constructor, the coordinator holds no state.
 */
using System;
using System.Net.Http;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Services.Authentication.Verification.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Verification.Converter
{
    public class MfaFactorResponseCoordinator : IMfaFactorResponseCoordinator
    {
        private readonly IRestServiceResultFactory<GetMfaPreferenceResponse, GetMfaPreferenceServiceResult> _getMfaPreferenceServiceResultFactory;
        private readonly IRestServiceResultFactory<GenerateMfaFactorResponse, GenerateMfaFactorServiceResult> _generateMfaFactorServiceResultFactory;
        /// <summary>
        /// Serves the generate call when only the raw HttpResponseMessage is at hand, and yields a
        /// bare MfaFactorGenerationStatus instead of a full GenerateMfaFactorServiceResult.
        /// </summary>
        private readonly IRestServiceResultFactory<HttpResponseMessage, MfaFactorGenerationStatus> _generateMfaFactorServiceFailedResultFactory;
        private readonly IRestServiceResultFactory<VerifyMfaFactorResponse, VerifyMfaFactorResult> _verifyMfaFactorServiceResultFactory;

        /// <summary>
        /// None of the arguments is checked for null, so a null factory only shows up as a
        /// NullReferenceException when its Convert method is first called.
        /// </summary>
        public MfaFactorResponseCoordinator(IRestServiceResultFactory<GetMfaPreferenceResponse, GetMfaPreferenceServiceResult> getMfaPreferenceServiceResultFactory, 
                                            IRestServiceResultFactory<GenerateMfaFactorResponse, GenerateMfaFactorServiceResult> generateMfaFactorServiceResultFactory,
                                            IRestServiceResultFactory<HttpResponseMessage, MfaFactorGenerationStatus> generateMfaFactorServiceFailedResultFactory,
                                            IRestServiceResultFactory<VerifyMfaFactorResponse, VerifyMfaFactorResult> verifyMfaFactorServiceResultFactory)
        {
            _getMfaPreferenceServiceResultFactory = getMfaPreferenceServiceResultFactory;
            _generateMfaFactorServiceResultFactory = generateMfaFactorServiceResultFactory;
            _generateMfaFactorServiceFailedResultFactory = generateMfaFactorServiceFailedResultFactory;
            _verifyMfaFactorServiceResultFactory = verifyMfaFactorServiceResultFactory;
        }
        
        public ServiceResult<GetMfaPreferenceServiceResult> ConvertGetMfaPreference(GetMfaPreferenceResponse response)
        {
            return _getMfaPreferenceServiceResultFactory.Convert(response);
        }

        /// <summary>
        /// The exception overloads turn a failed call into the same ServiceResult type that a
        /// successful one produces. How the exception is mapped is up to the factory.
        /// </summary>
        public ServiceResult<GetMfaPreferenceServiceResult> ConvertGetMfaPreference(Exception ex)
        {
            return _getMfaPreferenceServiceResultFactory.Convert(ex);
        }

        public ServiceResult<GenerateMfaFactorServiceResult> ConvertGenerateMfaFactor(GenerateMfaFactorResponse response)
        {
            return _generateMfaFactorServiceResultFactory.Convert(response);
        }

        public ServiceResult<GenerateMfaFactorServiceResult> ConvertGenerateMfaFactor(Exception ex)
        {
            return _generateMfaFactorServiceResultFactory.Convert(ex);
        }

        /// <summary>
        /// Overloads are chosen by the argument's static type. An HttpResponseMessage lands here
        /// and yields only a status, while a GenerateMfaFactorResponse goes to the overload that
        /// returns the full result.
        /// </summary>
        public ServiceResult<MfaFactorGenerationStatus> ConvertGenerateMfaFactor(HttpResponseMessage response)
        {
            return _generateMfaFactorServiceFailedResultFactory.Convert(response);
        }

        public ServiceResult<VerifyMfaFactorResult> ConvertVerifyMfaFactor(VerifyMfaFactorResponse response)
        {
            return _verifyMfaFactorServiceResultFactory.Convert(response);
        }

        public ServiceResult<VerifyMfaFactorResult> ConvertVerifyMfaFactor(Exception ex)
        {
            return _verifyMfaFactorServiceResultFactory.Convert(ex);
        }
    }
}
