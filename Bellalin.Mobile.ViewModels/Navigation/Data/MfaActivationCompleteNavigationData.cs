/*
 * Property bag with an MFA journey type, tags for the page, close and primary buttons, and the
 * primary button text, heading, body and image name.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Verification;

namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    [ExcludeFromCodeCoverage]
    public class MfaActivationCompleteNavigationData
    {
        public MfaJourneyType JourneyType { get; set; }

        public string PageTag { get; set; }

        public string CloseButtonTag { get; set; }

        public string PrimaryButtonTag { get; set; }

        public string PrimaryButtonText { get; set; }

        public string HeadingText { get; set; }

        public string BodyText { get; set; }

        public string ImageName { get; set; }
    }
}
