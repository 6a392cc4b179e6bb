/*
 * Exposes four get-only strings, and a concrete implementing class must supply each one.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public interface INoPoliciesResources
    {
        string NoPoliciesContactUs { get; }

        string NoPoliciesContactUsFormat { get; }

        string NoPoliciesNoActivePolicies { get; }

        string NoPoliciesNumber { get; }
    }
}
