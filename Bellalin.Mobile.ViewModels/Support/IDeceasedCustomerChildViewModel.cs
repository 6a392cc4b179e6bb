/*
 * Declares a deceased-customer support child view model: an image, a subtitle with links, support
 * times and a call-us action. OnUserEvent reports which of three taps occurred, and SetUp takes
 * two base URL strings.
 */
using System;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Support
{
    public enum DeceasedCustomerEventType
    {
        SubtitlePhoneLinkClicked,
        SubtitleWebLinkClicked,
        CallUsCtaClicked
    }

    public interface IDeceasedCustomerChildViewModel
    {
        event EventHandler<DeceasedCustomerEventType> OnUserEvent;

        ImageData Image { get; }
        ElementLinksViewModel SubtitleViewModel { get; }
        ElementOpenHoursViewModel SupportTimes { get; }
        ElementActionViewModel CallUsCta { get; }

        void SetUp(string baseUrl, string contentBaseUrl);
    }
}
