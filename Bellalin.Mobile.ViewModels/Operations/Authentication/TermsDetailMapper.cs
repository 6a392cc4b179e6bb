/*
 * Turns a TermsDetail into one ElementLinksViewModel that pairs two resource labels with the
 * detail's terms and privacy commands. GetTermsElement chooses the wording by DisplayType: it
 * fills the standard wording with the app name from IAppInfo and uses the workplace wording as it
 * stands.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class TermsDetailMapper : ITermsDetailMapper
    {
        private readonly IAppInfo _appInfo;
        private readonly IRegistrationResources _registrationResources;

        public TermsDetailMapper(IAppInfo appInfo, IRegistrationResources registrationResources)
        {
            _appInfo = appInfo;
            _registrationResources = registrationResources;
        }

        /// <summary>
        /// Any display type other than Standard gets the workplace wording and links.
        /// </summary>
        public ElementLinksViewModel GetTermsElement(TermsDetail termsDetail)
        {
            // A null termsDetail throws a NullReferenceException at the DisplayType check; null
            // commands on it are put into the link list as they are.
            var margin = new ElementMargins(ElementMargin.XLarge, ElementMargin.Large, ElementMargin.XLarge, ElementMargin.None);

            // Both branches share the margins, underlining and small body style; only the link
            // labels and surrounding text differ.
            if (termsDetail.DisplayType == TermsDisplayType.Standard)
            {
                // The first link is always terms of use; the second link's label changes with the
                // display type.
                var standardLink = new List<KeyValuePair<string, IAsyncCommand>>
                {
                    new KeyValuePair<string, IAsyncCommand>(_registrationResources.TermsOfUse, termsDetail.TermsOfUseAction),
                    new KeyValuePair<string, IAsyncCommand>(_registrationResources.PrivacyPolicy, termsDetail.PrivacyPolicyAction),
                };
                // The app name fills the {0} placeholder of TermsAndConditionsFormat;
                // string.Format throws a FormatException if that resource uses any index above 0
                // or has malformed braces.
                return new ElementLinksViewModel(
                    linksWithCommands: standardLink,
                    text: string.Format(_registrationResources.TermsAndConditionsFormat, _appInfo.AppName),
                    shouldUnderlineLinks: true,
                    elementMargins: margin,
                    style: ElementTextStyle.SmallBody
                );
            }
            else
            {
                // Both branches bind the same two commands, so the PrivacyNotice label still runs
                // the detail's PrivacyPolicyAction.
                var workplaceLink = new List<KeyValuePair<string, IAsyncCommand>>
                {
                    new KeyValuePair<string, IAsyncCommand>(_registrationResources.TermsOfUse, termsDetail.TermsOfUseAction),
                    new KeyValuePair<string, IAsyncCommand>(_registrationResources.PrivacyNotice, termsDetail.PrivacyPolicyAction),
                };
                // No app name is inserted here, so TermsAndConditionsWorkplace is shown
                // unformatted and any braces in it are not treated as placeholders.
                return new ElementLinksViewModel(
                    linksWithCommands: workplaceLink,
                    text: _registrationResources.TermsAndConditionsWorkplace,
                    shouldUnderlineLinks: true,
                    elementMargins: margin,
                    style: ElementTextStyle.SmallBody
                );
            }
        }
    }
}
