/*
 * Supplies pension help wording as get-only strings, covering advice, contact titles, opening
 * hours and enquiry numbers. Separate members exist for the Monday-to-Friday hours and the general
 * enquiries number in single payment and MyMoney variants. Choosing the right variant is up to the
 * caller.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface IHelpPensionResources
    {
        // ===== Get Advice =====
        string HelpGetAdviceAction { get; }

        string HelpGetAdvice { get; }

        // ===== Contact Us - Pension =====
        string HelpContactUsTitle { get; }

        string HelpPensionSinglePaymentCallUsTitle { get; }

        /// <summary>
        /// The placeholder count of this reminder format is set only by the implementation, so
        /// callers must match it.
        /// </summary>
        string HelpPolicyNumberReminderFormat { get; }

        string HelpHoursMondayToFridayTitle { get; }

        string HelpHoursMondayToFridayValue { get; }

        string HelpPensionSinglePaymentHoursMondayToFridayValue { get; }

        string HelpPensionSinglePaymentMyMoneyHoursMondayToFridayValue { get; }

        string HelpHoursSaturdayTitle { get; }

        string HelpHoursSaturdayValue { get; }

        string HelpHoursSundayTitle { get; }

        string HelpHoursSundayValue { get; }

        string HelpGeneralEnquiriesNumber { get; }

        string CalsaroSinglePaymentGeneralEnquiries { get; }

        string MyMoneySinglePaymentGeneralEnquiries { get; }

        string HelpPrivacyDisclaimer { get; }
    }
}
