/*
 * Supplies the no-active-policies text by forwarding each getter to AuthenticationStringResources.
 * NoPoliciesContactUsFormat is returned unformatted, so any substitution of values is left to the
 * caller.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public class NoPoliciesResources : INoPoliciesResources
    {
        public string NoPoliciesContactUs => AuthenticationStringResources.NoPoliciesContactUs;

        public string NoPoliciesContactUsFormat => AuthenticationStringResources.NoPoliciesContactUsFormat;

        public string NoPoliciesNoActivePolicies => AuthenticationStringResources.NoPoliciesNoActivePolicies;

        public string NoPoliciesNumber => AuthenticationStringResources.NoPoliciesNumber;
    }
}
