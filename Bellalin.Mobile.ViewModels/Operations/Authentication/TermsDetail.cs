/*
 * Immutable bundle of a terms display type and two async commands, one for opening the terms of
 * use and one for the privacy policy.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    [ExcludeFromCodeCoverage]
    public sealed class TermsDetail
    {
        public TermsDisplayType DisplayType { get; }
        public IAsyncCommand TermsOfUseAction { get; }
        public IAsyncCommand PrivacyPolicyAction { get; }

        /// <summary>
        /// All three values are stored exactly as passed, with no null checks.
        /// </summary>
        public TermsDetail(TermsDisplayType displayType, IAsyncCommand termsOfUseAction, IAsyncCommand privacyPolicyAction)
        {
            DisplayType = displayType;
            TermsOfUseAction = termsOfUseAction;
            PrivacyPolicyAction = privacyPolicyAction;
        }
    }
}
