/*
 * Gives registration code a single object for turning server replies into service results,
 * covering four steps: guest registration, customer validation, email validation and policy
 * validation. Each step has a pair of methods. One converts a successful reply and the other
 * converts an exception, and both delegate to the same injected result factory for that step. The
 * coordinator holds no logic or state beyond the four factories, so all mapping and error handling
 * comes from them.
 */
namespace Bellalin.Mobile.Services.Authentication.Registration.Converter
{
    using System;
    using System.Net.Http;
    using Http.Response;
    using Models;
    using Authentication.Models;

    public class SelfRegistrationResponseCoordinator : ISelfRegistrationResponseCoordinator
    {
        /// <summary>
        /// One factory per step. The email step takes the raw HttpResponseMessage, while the other
        /// three take an already deserialised response model.
        /// </summary>
        private readonly IRestServiceResultFactory<GuestRegistrationResponse, GuestRegistrationResult> _registerGuestUserResultFactory;
        private readonly IRestServiceResultFactory<CustomerValidationResponse, CustomerValidationResult> _customerValidationResultFactory;
        private readonly IRestServiceResultFactory<HttpResponseMessage, EmailValidationResult> _emailValidationResultFactory;
        private readonly IRestServiceResultFactory<PolicyValidationResponse, PolicyValidationResult> _policyValidationResultFactory;

        public SelfRegistrationResponseCoordinator(
            IRestServiceResultFactory<GuestRegistrationResponse, GuestRegistrationResult> registerGuestUserResultFactory,
            IRestServiceResultFactory<CustomerValidationResponse, CustomerValidationResult> customerValidationResultFactory
            , IRestServiceResultFactory<HttpResponseMessage, EmailValidationResult> emailValidationResultFactory,
            IRestServiceResultFactory<PolicyValidationResponse, PolicyValidationResult> policyValidationResultFactory)
        {
            _registerGuestUserResultFactory = registerGuestUserResultFactory;
            _customerValidationResultFactory = customerValidationResultFactory;
            _emailValidationResultFactory = emailValidationResultFactory;
            _policyValidationResultFactory = policyValidationResultFactory;
        }

        /// <summary>
        /// Both guest registration overloads go through the same factory, so success and failure
        /// results for this step are shaped in one place.
        /// </summary>
        public ServiceResult<GuestRegistrationResult> ConvertGuestRegistration(GuestRegistrationResponse response) =>
            _registerGuestUserResultFactory.Convert(response);

        public ServiceResult<GuestRegistrationResult> ConvertGuestRegistration(Exception ex) =>
            _registerGuestUserResultFactory.Convert(ex);

        public ServiceResult<CustomerValidationResult> ConvertCustomerValidation(CustomerValidationResponse response) =>
            _customerValidationResultFactory.Convert(response);

        public ServiceResult<CustomerValidationResult> ConvertCustomerValidation(Exception ex) =>
            _customerValidationResultFactory.Convert(ex);

        /// <summary>
        /// The raw response is handed over unchanged, so the email factory is responsible for
        /// reading its status and body.
        /// </summary>
        public ServiceResult<EmailValidationResult> ConvertEmailValidation(HttpResponseMessage response) =>
            _emailValidationResultFactory.Convert(response);

        public ServiceResult<EmailValidationResult> ConvertEmailValidation(Exception ex) =>
            _emailValidationResultFactory.Convert(ex);

        public ServiceResult<PolicyValidationResult> ConvertPolicyValidation(PolicyValidationResponse response) =>
            _policyValidationResultFactory.Convert(response);

        public ServiceResult<PolicyValidationResult> ConvertPolicyValidation(Exception ex) =>
            _policyValidationResultFactory.Convert(ex);
    }
}
