/*
 * Turns the outcome of each self-registration step into a service result. Guest registration,
 * customer validation, email validation and policy validation each have two overloads: one takes
 * the received response and the other takes an exception.
 */
using Bellalin.Mobile.Services.Authentication.Models;
using Bellalin.Mobile.Services.Authentication.Registration.Models;
using System;
using System.Net.Http;

namespace Bellalin.Mobile.Services.Authentication.Registration.Converter
{
    public interface ISelfRegistrationResponseCoordinator
    {
        ServiceResult<GuestRegistrationResult> ConvertGuestRegistration(GuestRegistrationResponse response);
        ServiceResult<GuestRegistrationResult> ConvertGuestRegistration(Exception ex);

        ServiceResult<CustomerValidationResult> ConvertCustomerValidation(CustomerValidationResponse response);
        ServiceResult<CustomerValidationResult> ConvertCustomerValidation(Exception ex);

        /// <summary>
        /// Email validation is converted from the raw HttpResponseMessage, not from a typed
        /// response model like the other steps.
        /// </summary>
        ServiceResult<EmailValidationResult> ConvertEmailValidation(HttpResponseMessage response);
        ServiceResult<EmailValidationResult> ConvertEmailValidation(Exception ex);

        ServiceResult<PolicyValidationResult> ConvertPolicyValidation(PolicyValidationResponse response);
        ServiceResult<PolicyValidationResult> ConvertPolicyValidation(Exception ex);
    }
}
