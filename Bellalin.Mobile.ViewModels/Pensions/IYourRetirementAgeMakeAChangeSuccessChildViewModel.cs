/*
 * Declares the contract for a retirement-age-change success view model: it is set up with a policy
 * number and close command, exposes display content, and raises user events whose kinds are listed
 * in the enum below.
 */
using System;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    /// <summary>
    /// Success screen after a retirement age change.
    /// </summary>
    public interface IYourRetirementAgeMakeAChangeSuccessChildViewModel
    {
        void SetUp(string policyNumber, IAsyncCommand closeCommand);
        ImageData HeaderImageData { get; }
        (string AccessibilityLabel, string Text)? EmailConfirmationText { get; }
        (string AccessibilityLabel, string Text)? DescriptionText { get; }
        ElementActionViewModel CloseViewModel { get; }
        event EventHandler<YourRetirementAgeMakeAChangeSuccessEventArgs> UserEvent;
    }

    public enum YourRetirementAgeMakeAChangeSuccessEventType
    {
        /// <summary>
        /// This is the only event type declared.
        /// </summary>
        CloseTapped
    }
}
