/*
 * Sealed context carrying what a registration flow needs: the entered personal details and
 * credentials, the marketing opt-in, the terms detail, and asynchronous callbacks fired as policy,
 * email and guest-user steps finish, each given the matching status value. Like the verification
 * model it is excluded from code coverage and holds no logic, so all behavior lives in the code
 * that reads these properties.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.Presentation;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public sealed class RegistrationOperationModel : ElementViewModelOperationModel
    {
        public Func<Task> ContinueCallbackAction { get; set; }

        /// <summary>
        /// Despite its name this is a plain asynchronous delegate, not a command object.
        /// </summary>
        public Func<Task> MarketingInformationCommand { get; set; }
        public IAsyncCommand<string> NeedHelpAction { get; set; }
        public IAsyncCommand PolicyNumberHelpAction { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as default(DateTime).
        /// </summary>
        public DateTime DateOfBirth { get; set; }
        public string Postcode { get; set; }
        public bool ValidateGuestUser { get; set; }
        public bool EmailMarketingOptIn { get; set; }
        public Func<PolicyValidationStatus, Task> OnPolicyValidation { get; set; }
        public Func<Task> OnEmailValidationStarted { get; set; }
        public Func<EmailValidationStatus, Task> OnEmailValidationCompleted { get; set; }
        public Func<RegistrationStatus, Task> OnCreateGuestUserCompleted { get; set; }
        public Func<RegistrationStatus, Task> OnValidateGuestUserCompleted { get; set; }
        public TermsDetail TermsDetail { get; set; }
    }
}
