/*
 * Declares the read-only text for a single-payment page: a title and intro, three numbered steps,
 * a footer, and a not-accepted heading with a popup body and five payment-type labels.
 * Implementations supply every value.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
	public interface ISinglePaymentCalsaroResources
    {
        string MakePaymentTitle { get; }
        string MakePaymentIntro { get; }

        /// <summary>
        /// Each step comes as a title and description pair, three pairs in all.
        /// </summary>
        string StepOneTitle { get; }
        string StepOneDescription { get; }
        string StepTwoTitle { get; }
        string StepTwoDescription { get; }
        string StepThreeTitle { get; }
        string StepThreeDescription { get; }

        string PaymentTypesNotAccepted { get; }

        string MakePaymentFooter { get; }

        string PaymentTypesNotAcceptedPopupBody { get; }

        string CreditCards { get; }
        string CompanyAccounts { get; }
        string PreloadedCards { get; }
        string NonUkBankAccounts { get; }
        string Others { get; }
    }
}
