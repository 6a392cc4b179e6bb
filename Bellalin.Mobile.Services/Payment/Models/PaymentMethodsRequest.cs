/*
 * Body posted to ask for available payment methods: amount, journey, journey context, channel and
 * app version, all set once through the constructor.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Payment.Models
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class PaymentMethodsRequest
    {
        [DataMember]
        public decimal Amount { get; set; }
        /// <summary>
        /// Serialized under the name "journey"; the other members keep their own names.
        /// </summary>
        [DataMember(Name = "journey")]
        public string JourneyRequiringPayment { get; set; }
        [DataMember]
        public string JourneyContext { get; set; }
        [DataMember]
        public string Channel { get; set; }
        [DataMember]
        public string AppVersion { get; set; }

        /// <summary>
        /// PaymentMethodsService passes the journey and the device platform already converted to
        /// text with ToString.
        /// </summary>
        public PaymentMethodsRequest(decimal amount, string journeyRequiringPayment, string journeyContext,
            string channel, string appVersion)
        {
            Amount = amount;
            JourneyRequiringPayment = journeyRequiringPayment;
            JourneyContext = journeyContext;
            Channel = channel;
            AppVersion = appVersion;
        }
    }
}
