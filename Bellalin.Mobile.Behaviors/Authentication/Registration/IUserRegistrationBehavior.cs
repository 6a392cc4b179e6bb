/*
 * Declares registration code validation and two RegisterUser overloads that both return
 * RegisterUserResult.
 */
using System;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Models.User;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Authentication.Registration
{
    public interface IUserRegistrationBehavior
    {
        Task<UserRegistrationCodeValidationStatus> ValidateRegistrationCode(string code);

        /// <summary>
        /// The code-based overload also carries a date of birth and a marketing opt-out flag.
        /// </summary>
        Task<RegisterUserResult> RegisterUser(string code, string email, string password, DateTime dateOfBirth, bool marketingOptOut);
        
        /// <summary>
        /// The name-based overload takes no code, date of birth or opt-out flag.
        /// </summary>
        Task<RegisterUserResult> RegisterUser(string firstName, string lastName, string email, string password);
    }
}
