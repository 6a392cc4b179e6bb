/*
 * Builds the single "back to profile" action for the failed-update screen, wiring its command to
 * the caller's async callback.
 */
using System;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Resources.Profile;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Profile
{
    public class UpdateAddressFailureChildViewModel : BaseChildViewModel, IUpdateAddressFailureChildViewModel
    {
        public ElementActionViewModel BackToProfileViewModel { get; private set; }

        /// <summary>
        /// The command ignores its string argument and awaits the task the callback returns.
        /// </summary>
        public void SetUp(Func<Task> onBackToProfileAction) => BackToProfileViewModel = new ElementActionViewModel(
            new NonMvvmCrossAsyncCommand<string>(_ => onBackToProfileAction.Invoke()),
            CallToActionStyleType.Minimal,
            UpdateAddressFailureStrings.BackToProfile,
            null,
            ElementTextStyle.Link);
    }
}
