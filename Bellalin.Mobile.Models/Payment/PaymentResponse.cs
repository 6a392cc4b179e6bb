/*
 * Contract for a payment response with a client key, transaction id, status, optional refusal
 * reason and provider data; status, psp and pspData are renamed on the wire.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Payment
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class PaymentResponse
    {
        [DataMember]
        public string ClientKey { get; set; }

        [DataMember]
        public string TransactionId { get; set; }

        [DataMember(Name = "status")]
        public PaymentStatus PaymentStatus { get; set; }

        /// <summary>
        /// Nullable, so a response without a refusal reason deserializes with null here.
        /// </summary>
        [DataMember]
        public PaymentRefusalReason? RefusalReason { get; set; }

        [DataMember(Name = "psp")]
        public PaymentServiceProvider PaymentServiceProvider { get; set; }
        
        [DataMember(Name = "pspData")]
        public string PaymentServiceProviderData { get; set; }
    }
}
