/*
 * Supplies popup titles and details and input placeholder texts to code that holds an
 * ISinglePaymentDetailsMyMoneyResources. Each read-only property returns the static member of
 * SinglePaymentDetailsMyMoneyStrings with the same name. No value is cached, so every read goes
 * back to the strings class, and there is no shared state or call order.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class SinglePaymentDetailsMyMoneyResources : ISinglePaymentDetailsMyMoneyResources
    {
        /// <summary>
        /// Popup texts come in title and detail pairs for fraud checks, residential, employment
        /// status and source of funds. Nothing here links the two halves of a pair, so keeping them
        /// consistent is left to whoever edits SinglePaymentDetailsMyMoneyStrings.
        /// </summary>
        public string PopupFraudChecksTitle
        {
            get
            {
                return SinglePaymentDetailsMyMoneyStrings.PopupFraudChecksTitle;
            }
        }

        public string PopupFraudChecksDetail
        {
            get
            {
                return SinglePaymentDetailsMyMoneyStrings.PopupFraudChecksDetail;
            }
        }

        public string PopupQuestionResidentialTitle
        {
            get
            {
                return SinglePaymentDetailsMyMoneyStrings.PopupQuestionResidentialTitle;
            }
        }

        public string PopupQuestionResidentialDetail
        {
            get
            {
                return SinglePaymentDetailsMyMoneyStrings.PopupQuestionResidentialDetail;
            }
        }

        public string PopupQuestionEmploymentStatusTitle
        {
            get
            {
                return SinglePaymentDetailsMyMoneyStrings.PopupQuestionEmploymentStatusTitle;
            }
        }

        public string PopupQuestionEmploymentStatusDetail
        {
            get
            {
                return SinglePaymentDetailsMyMoneyStrings.PopupQuestionEmploymentStatusDetail;
            }
        }

        public string PopupQuestionSourceOfFundsTitle
        {
            get
            {
                return SinglePaymentDetailsMyMoneyStrings.PopupQuestionSourceOfFundsTitle;
            }
        }

        public string PopupQuestionSourceOfFundsDetail
        {
            get
            {
                return SinglePaymentDetailsMyMoneyStrings.PopupQuestionSourceOfFundsDetail;
            }
        }

        /// <summary>
        /// From here on, the properties return placeholder texts for input fields. This class only
        /// supplies the text and does no checking of what is entered into those fields.
        /// </summary>
        public string OtherSourceOfFundsPlaceholder
        {
            get
            {
                return SinglePaymentDetailsMyMoneyStrings.OtherSourceOfFundsPlaceholder;
            }
        }

        public string AccountHolderNamePlaceholder
        {
            get
            {
                return SinglePaymentDetailsMyMoneyStrings.AccountHolderNamePlaceholder;
            }
        }

        public string AccountNumberPlaceholder
        {
            get
            {
                return SinglePaymentDetailsMyMoneyStrings.AccountNumberPlaceholder;
            }
        }

        public string SortCodePlaceholder
        {
            get
            {
                return SinglePaymentDetailsMyMoneyStrings.SortCodePlaceholder;
            }
        }

        /// <summary>
        /// Like the other placeholders, this one is passed through unchanged, with no fallback text
        /// if the strings class returns an empty value.
        /// </summary>
        public string BuildingSocietyRollNumberPlaceholder
        {
            get
            {
                return SinglePaymentDetailsMyMoneyStrings.BuildingSocietyRollNumberPlaceholder;
            }
        }

        public string YourOccupationPlaceholder
        {
            get
            {
                return SinglePaymentDetailsMyMoneyStrings.YourOccupationPlaceholder;
            }
        }
    }
}
