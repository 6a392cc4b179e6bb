/*
 * Property bag with page, close and call button tags, the MFA journey type, a phone number, and
 * body text as an ordered list of heading and body pairs.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Verification;

namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    [ExcludeFromCodeCoverage]
    public class MfaHelpNavigationData
    {
        public string PageTag { get; set; }

        public MfaJourneyType JourneyType { get; set; }

        public string CloseButtonTag { get; set; }

        public string CallButtonTag { get; set; }

        public IList<(string HeadingText, string BodyText)> BodyText { get; set; }

        public string PhoneNumber { get; set; }
    }
}
