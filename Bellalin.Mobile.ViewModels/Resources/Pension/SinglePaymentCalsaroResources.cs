/*
 * Exposes the single-payment screen's text through ISinglePaymentCalsaroResources by forwarding
 * each property to the same-named member of SinglePaymentCalsaroStrings. Every getter rereads its
 * source on each access, so values follow whatever SinglePaymentCalsaroStrings yields at that
 * moment. No member formats, combines or caches text.
 */
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class SinglePaymentCalsaroResources : ISinglePaymentCalsaroResources
    {
        public string MakePaymentTitle => SinglePaymentCalsaroStrings.MakePaymentTitle;

        public string MakePaymentIntro => SinglePaymentCalsaroStrings.MakePaymentIntro;

        /// <summary>
        /// The three steps each have a separate title and description property; their order and
        /// pairing on screen are decided by the consumer.
        /// </summary>
        public string StepOneTitle => SinglePaymentCalsaroStrings.StepOneTitle;

        public string StepOneDescription => SinglePaymentCalsaroStrings.StepOneDescription;

        public string StepTwoTitle => SinglePaymentCalsaroStrings.StepTwoTitle;

        public string StepTwoDescription => SinglePaymentCalsaroStrings.StepTwoDescription;

        public string StepThreeTitle => SinglePaymentCalsaroStrings.StepThreeTitle;

        public string StepThreeDescription => SinglePaymentCalsaroStrings.StepThreeDescription;

        public string MakePaymentFooter => SinglePaymentCalsaroStrings.MakePaymentFooter;

        public string PaymentTypesNotAccepted => SinglePaymentCalsaroStrings.PaymentTypesNotAccepted;

        /// <summary>
        /// The not-accepted payment types have a heading and a popup body, then one separate string
        /// per payment type.
        /// </summary>
        public string PaymentTypesNotAcceptedPopupBody => SinglePaymentCalsaroStrings.PaymentTypesNotAcceptedPopupBody;

        public string CreditCards => SinglePaymentCalsaroStrings.CreditCards;

        public string CompanyAccounts => SinglePaymentCalsaroStrings.CompanyAccounts;

        public string PreloadedCards => SinglePaymentCalsaroStrings.PreloadedCards;

        public string NonUkBankAccounts => SinglePaymentCalsaroStrings.NonUkBankAccounts;

        public string Others => SinglePaymentCalsaroStrings.Others;
    }

}
