/*
 * Describes a help policy child view model made of text and element properties for display, a
 * UserEvent raised with HelpPolicyEventArgs, and an asynchronous SetUp. Its header, description,
 * phone, support time and website elements are exposed read-only, so callers can read them but
 * cannot replace them.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;

namespace Bellalin.Mobile.ViewModels.Help
{
    public interface IHelpPolicyChildViewModel
    {
        event EventHandler<HelpPolicyEventArgs> UserEvent;
        string HeaderText { get; }
        string SubHeaderText { get; }
        ElementLinksViewModel DescriptionWithCommand { get; }
        string FooterText { get; }
        ElementDetailsActionViewModel PhoneNumberElementDetailsAction { get; }
        ElementTextViewModel PolicyNumberElementText { get; }
        ElementTextViewModel OnlineHelpElementText { get; }
        ElementOpenHoursViewModel SupportTimes { get; }
        ElementDetailsActionViewModel GoToWebsiteActionViewModel { get; }
        /// <summary>
        /// Receives both a plain and a secure policy number, together with the provider that
        /// supplies the help details.
        /// </summary>
        Task SetUp(string policyNumber, string securePolicyNumber, IHelpPolicyDetailsProvider helpPolicyDetailsProvider);
    }
}
