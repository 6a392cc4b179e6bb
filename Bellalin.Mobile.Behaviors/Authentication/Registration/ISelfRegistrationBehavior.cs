/*
 * Declares asynchronous self-registration steps: email validation, guest user creation and guest
 * user validation from the same personal details, and policy validation from a
 * SelfRegistrationPolicyValidationData object.
 */
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Authentication.Registration
{
    public interface ISelfRegistrationBehavior
    {
        Task<ValidateEmailResult> ValidateEmail(string email);
        Task<CreateGuestUserResult> CreateGuestUser(string username, string password, string firstName, string lastName,
           DateTime dateOfBirth, string postCode);
        /// <summary>
        /// Takes the same parameters as CreateGuestUser plus an optional refresh token, which is
        /// null when callers omit it.
        /// </summary>
        Task<ValidateGuestUserResult> ValidateGuestUser(string username, string password, string firstName, string lastName,
           DateTime dateOfBirth, string postCode, string refreshToken = null);
        Task<ValidatePolicyResult> ValidatePolicy(SelfRegistrationPolicyValidationData verificationData);
    }
}
