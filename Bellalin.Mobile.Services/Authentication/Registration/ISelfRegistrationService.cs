/*
 * Contract for the self-registration steps. These are validating an email; validating a customer
 * by name, date of birth and postcode; registering a guest user; and validating a policy number
 * against the same personal details plus an email marketing opt-in. Each step can be cancelled and
 * returns a service result of its own type.
 */
using Bellalin.Mobile.Services.Authentication.Models;
using Bellalin.Mobile.Services.Authentication.Registration.Models;
using Bellalin.Mobile.Repositories.Models;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Authentication.Registration
{
    public interface ISelfRegistrationService
    {
        Task<ServiceResult<EmailValidationResult>> ValidateEmail(string email, CancellationToken token);

        Task<ServiceResult<CustomerValidationResult>> ValidateCustomer(
            string firstName,
            string lastName,
            DateTime dateOfBirth,
            string postcode,
            CancellationToken cancellationToken);

        Task<ServiceResult<GuestRegistrationResult>> RegisterGuestUser(
            RegisteredUser registeredUser,
            CancellationToken cancellationToken);

        Task<ServiceResult<PolicyValidationResult>> ValidatePolicy(
            string policyNumber,
            string firstName,
            string lastName,
            DateTime dateOfBirth,
            string postcode,
            bool emailMarketingOptIn,
            CancellationToken token);
    }
}
