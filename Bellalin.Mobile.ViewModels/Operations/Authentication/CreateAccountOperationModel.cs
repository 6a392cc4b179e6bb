using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.User;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    /// <summary>
    /// Inputs and callbacks supplied by the screen that hosts CreateAccountOperation.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class CreateAccountOperationModel : ElementViewModelOperationModel
    {
        /// <summary>
        /// Passed unchanged as the first argument of RegisterUser.
        /// </summary>
        public string FastTrackCode { get; set; }

        /// <summary>
        /// Called when the user selects the 'Need Help?' button.
        /// </summary>
        public IAsyncCommand<string> NeedHelpCommand { get; set; }

        /// <summary>
        /// Called when the user selects the 'Continue' button.
        /// </summary>
        public IAsyncCommand ContinueCallbackCommand { get; set; }

        /// <summary>
        /// Optional; it is run when the opt-in link is tapped and a null value is ignored.
        /// </summary>
        public IAsyncCommand MarketingInformationCommand { get; set; }

        /// <summary>
        /// Rendered through the terms mapper between the opt-in box and the continue button.
        /// </summary>
        public TermsDetail TermsDetail { get; set; }
        
        /// <summary>
        /// Called when the user has created their account successfully.
        /// </summary>
        public Func<Task> OnRegistrationSuccess { get; set; }
        
        /// <summary>
        /// Called when the registration process has failed
        /// </summary>
        public Func<UserRegistrationError, Task> OnRegistrationError { get; set; }
    }
}
