/*
 * Carries the commands that the consent and unlock-options screens bind their buttons and links
 * to.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Services.Authentication.Verification.Models;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    [ExcludeFromCodeCoverage]
    public sealed class DpaUnlockOperationModel
    {
        public IAsyncCommand UnlockPolicyQuestionsAction { get; set; }

        /// <summary>
        /// Takes a string argument; DpaConsentOperation always passes string.Empty, while
        /// DpaUnlockOptionsOperation binds it directly to a button.
        /// </summary>
        public IAsyncCommand<string> ContinueAction { get; set; }

        public IAsyncCommand PrivacyNoticeAction { get; set; }

        public PhotoUploadStatus UploadStatus { get; set; }
    }
}
