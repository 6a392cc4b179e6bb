/*
 * Exposes get-only help texts for policy support. Two of them are format texts whose placeholder
 * counts are set by the implementation, and the caller must fill them to match.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Help
{
    public interface IHelpPolicyResources
    {
        string GeneralEnquiriesNumber { get; }

        string PolicyNumberSecurityTextFormat { get; }

        string HelpHeaderTextFormat { get; }

        string HelpPrivateHealthcareDefaultTitle { get; }

        string HelpHeaderDefault { get; }

        string HelpFooter { get; }

        string WeekDaysTitle { get; }

        string WeekDaysAvailability { get; }

        string WeekendSaturdayTitle { get; }

        string WeekendSaturdayAvailability { get; }
    }
}
