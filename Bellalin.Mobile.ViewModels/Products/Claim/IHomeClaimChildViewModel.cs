/*
 * Home claim child view model: claim description links, actions to start an online claim, call
 * home and call emergency, and an OnClickEvent carrying a HomeClaimEventType. SetUp takes the
 * policy number, a privacy policy command and an online claim command that takes a string.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;
using System;

namespace Bellalin.Mobile.ViewModels.Products.Claim
{
    public enum HomeClaimEventType
    {
        CallHomeClicked,
        CallEmergencyClicked
    }
    public interface IHomeClaimChildViewModel
    {
        ElementLinksViewModel ClaimDescriptionViewModel { get; }
        ElementActionViewModel StartOnlineClaimActionViewModel { get; }
        ElementActionViewModel CallHomeActionViewModel { get; }
        ElementActionViewModel CallEmergencyActionViewModel { get; }
        event EventHandler<HomeClaimEventType> OnClickEvent;

        void SetUp(
            string policyNumber,
            IAsyncCommand privacyPolicyCommand,
            IAsyncCommand<string> onlineClaimCommand
            );

    }
}
