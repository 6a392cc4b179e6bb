/*
 * Holds the inputs for a card-details payment element and the two async commands that carry its
 * results back. The constructor copies nine arguments into get-only properties, so the values
 * cannot change for the object's lifetime. Card-entry outcomes return as
 * ElementAdyenCardDetailsResult through one command, and 3DS2 challenge outcomes return as
 * ElementAdyenThreeDs2Result through the other.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public class ElementAdyenCardDetailsViewModel : ElementViewModel
    {
        /// <summary>
        /// Stored as decimal, so the amount passes through without binary floating-point rounding.
        /// </summary>
        public decimal Amount { get; }
        public string PayButtonLabel { get; }
        public string ClientKey { get; }
        public string PaymentServiceProviderData { get; }
        public bool ShowCardHolderName { get; }
        public bool ShowBillingAddress { get; }
        /// <summary>
        /// Only a carried flag; nothing in this class acts on it.
        /// </summary>
        public bool UseLiveEnvironment { get; }
        /// <summary>
        /// Receives the card-entry outcome, which pairs IsValid with a result string.
        /// </summary>
        public IAsyncCommand<ElementAdyenCardDetailsResult> HandleCardDetailsResultCommand { get; }
        /// <summary>
        /// Receives the challenge outcome, whose flag marks failure rather than validity.
        /// </summary>
        public IAsyncCommand<ElementAdyenThreeDs2Result> HandleThreeDs2ChallengeResultCommand { get; }

        public ElementAdyenCardDetailsViewModel(decimal amount,
                                                string payButtonLabel,
                                                string clientKey,
                                                string paymentServiceProviderData,
                                                bool showCardHolderName,
                                                bool showBillingAddress,
                                                bool useLiveEnvironment,
                                                IAsyncCommand<ElementAdyenCardDetailsResult> handleCardDetailsResultCommand,
                                                IAsyncCommand<ElementAdyenThreeDs2Result> handleThreeDs2ChallengeResultCommand)
        {
            this.Amount = amount;
            this.PayButtonLabel = payButtonLabel;
            this.ClientKey = clientKey;
            this.PaymentServiceProviderData = paymentServiceProviderData;
            this.ShowCardHolderName = showCardHolderName;
            this.ShowBillingAddress = showBillingAddress;
            this.UseLiveEnvironment = useLiveEnvironment;
            this.HandleCardDetailsResultCommand = handleCardDetailsResultCommand;
            this.HandleThreeDs2ChallengeResultCommand = handleThreeDs2ChallengeResultCommand;
        }
    }
}
