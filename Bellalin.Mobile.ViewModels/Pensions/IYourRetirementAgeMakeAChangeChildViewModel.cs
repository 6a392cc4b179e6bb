/*
 * Describes the screen for changing a policy's retirement age. It has title and intro text, a
 * notice about two retirement ages, an age picker, two age-change errors, and a block of important
 * information notices with a confirmation checkbox and its error. SetUp is asynchronous and takes
 * the policy number with the submit and need-help commands. State exposes a
 * YourRetirementAgeMakeAChangeState, and UserEvent reports call-us and submit taps.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Notification;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public interface IYourRetirementAgeMakeAChangeChildViewModel
    {
        YourRetirementAgeMakeAChangeState State { get; }
        /// <summary>
        /// Returns a Task, so set-up work may finish after the call returns. Await it before
        /// relying on what it prepares.
        /// </summary>
        Task SetUp(string policyNumber, IAsyncCommand<string> submitCommand, IAsyncCommand<string> needHelpCommand);
        ElementTextViewModel TitleViewModel { get; }
        ElementTextViewModel IntroViewModel { get; }
        ElementContextualNotificationViewModel TwoRetirementAgesInformationViewModel { get; }
        ElementTextViewModel AgePickerTitleViewModel { get; }
        ElementPickerViewModel AgePickerViewModel { get; }
        ElementTextViewModel ErrorAgeNotChangedViewModel { get; }
        /// <summary>
        /// The two errors are separate elements: one plain text, one with links.
        /// </summary>
        ElementLinksViewModel ErrorAgeWithinSixMonthsViewModel { get; }
        ElementTextViewModel ImportantInformationTitleViewModel { get; }
        ElementContextualNotificationViewModel ImportantInformationChangedViewModel { get; }
        /// <summary>
        /// Seven notification panels, each its own property, make up the important information
        /// block.
        /// </summary>
        ElementNotificationPanelViewModel LifestageInformationViewModel { get; }
        ElementNotificationPanelViewModel LifetimeInformationViewModel { get; }
        ElementNotificationPanelViewModel AnnuityInformationViewModel { get; }
        ElementNotificationPanelViewModel PaymentsWillContinueInformationViewModel { get; }
        ElementNotificationPanelViewModel PremiumWaiverWontApplyInformationViewModel { get; }
        ElementNotificationPanelViewModel MvrAppliesInformationViewModel { get; }
        ElementNotificationPanelViewModel MvrFreeInformationViewModel { get; }
        /// <summary>
        /// The confirmation checkbox has its own error element, declared next.
        /// </summary>
        ElementCheckBoxViewModel ImportantInformationConfirmationViewModel { get; }
        ElementTextWithLeadingImageViewModel ImportantInformationConfirmationErrorViewModel { get; }
        ElementActionViewModel SubmitViewModel { get; }
        ElementActionViewModel NeedHelpViewModel { get; }
        event System.EventHandler<YourRetirementAgeMakeAChangeEventArgs> UserEvent;
    }
    
    /// <summary>
    /// Only call-us and submit taps are distinct event kinds.
    /// </summary>
    public enum YourRetirementAgeMakeAChangeEventType
    {
        CallUsTapped,
        SubmitTapped
    }
}
