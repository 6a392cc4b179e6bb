/*
 * Supplies the text for a pension help screen: advice and contact titles, opening-hours titles and
 * values, enquiry phone numbers and a privacy disclaimer. Values come from three sources chosen
 * through the aliases below: PensionStrings, the CommonStrings class aliased as MvxStrings for the
 * weekday titles, and PhoneNumberStrings for the numbers. Every property is read-only and forwards
 * on each access, so the class keeps no state.
 */
using MvxStrings = Bellalin.Mobile.ViewModels.Mvx.CommonStrings;
using PhoneNumberStrings = Bellalin.Mobile.ViewModels.Support.Products.Cards.PhoneNumberStrings;

namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class HelpPensionResources : IHelpPensionResources
    {
        public string HelpGetAdviceAction => PensionStrings.HelpPensionGetAdviceAction;

        public string HelpGetAdvice => PensionStrings.HelpPensionGetAdvice;

        public string HelpContactUsTitle => PensionStrings.HelpPensionContactUsTitle;

        public string HelpPensionSinglePaymentCallUsTitle => PensionStrings.HelpPensionSinglePaymentCallUsTitle;

        public string HelpPolicyNumberReminderFormat => PensionStrings.HelpPensionPolicyNumberReminderFormat;

        /// <summary>
        /// Day titles come from the shared MvxStrings class while the matching hours values stay in
        /// PensionStrings, so a title and its value are changed in different places.
        /// </summary>
        public string HelpHoursMondayToFridayTitle => MvxStrings.MondayToFriday;

        public string HelpHoursMondayToFridayValue => PensionStrings.HelpPensionHoursMondayToFridayValue;

        public string HelpPensionSinglePaymentHoursMondayToFridayValue => PensionStrings.HelpPensionSinglePaymentHoursMondayToFridayValue;

        public string HelpPensionSinglePaymentMyMoneyHoursMondayToFridayValue => PensionStrings.SinglePaymentMyMoneyHelpHoursMondayToFridayValue;

        public string HelpHoursSaturdayTitle => MvxStrings.Saturday;

        public string HelpHoursSaturdayValue => PensionStrings.HelpPensionHoursSaturdayValue;

        public string HelpHoursSundayTitle => MvxStrings.Sunday;

        public string HelpHoursSundayValue => PensionStrings.HelpPensionHoursSundayValue;

        public string HelpGeneralEnquiriesNumber => PhoneNumberStrings.GeneralEnquiries;

        public string CalsaroSinglePaymentGeneralEnquiries => PhoneNumberStrings.CalsaroSinglePaymentGeneralEnquiries;

        public string MyMoneySinglePaymentGeneralEnquiries => PhoneNumberStrings.MyMoneySinglePaymentGeneralEnquiries;

        public string HelpPrivacyDisclaimer => PensionStrings.HelpPensionPrivacyDisclaimer;
    }
}
