/*
 * Exposes the help-policy screen's texts as read-only properties, each forwarding on every read to
 * a static string resource: the phone number comes from PhoneNumberStrings, the day titles come
 * from AccountHelpStringResources and the rest come from HelpPolicyStrings.
 */
using Bellalin.Mobile.ViewModels.Resources.Help;
using WelreTra.Core.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products.Cards;

namespace Bellalin.Mobile.ViewModels.Products.Help
{
    public class HelpPolicyResources : IHelpPolicyResources
    {
        /// <summary>
        /// The general enquiries number is the corporate medical insurance line rather than a
        /// help-specific resource.
        /// </summary>
        public string GeneralEnquiriesNumber => PhoneNumberStrings.CorporateMedicalInsuranceGeneralEnquiries;
        public string PolicyNumberSecurityTextFormat => HelpPolicyStrings.PolicyNumberSecurityTextFormat;
        public string HelpHeaderTextFormat => HelpPolicyStrings.HeaderTextFormat;
        public string HelpPrivateHealthcareDefaultTitle => HelpPolicyStrings.HeaderTextPrivateMedicalDefault;
        public string HelpHeaderDefault => HelpPolicyStrings.HeaderDefault;
        public string HelpFooter => HelpPolicyStrings.HelpFooter;
        public string WeekDaysTitle => AccountHelpStringResources.WeekDays;
        public string WeekDaysAvailability => HelpPolicyStrings.WeekDaysAvailability;
        public string WeekendSaturdayTitle => AccountHelpStringResources.WeekendSaturday;
        public string WeekendSaturdayAvailability => HelpPolicyStrings.WeekendSaturdayAvailability;
    }
}
