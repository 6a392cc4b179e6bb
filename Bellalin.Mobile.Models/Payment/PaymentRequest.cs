/*
 * Contract for a payment request carrying an idempotent key, transaction id, request type,
 * redirect URL, channel platform and provider data. The three provider members use the short wire
 * names psp, pspData and previousPspResponseData, while the others serialize under their own
 * property names.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Payment
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class PaymentRequest
    {
        [DataMember]
        public string IdempotentKey { get; set; }

        [DataMember]
        public string TransactionId { get; set; }

        [DataMember]
        public PaymentRequestType RequestType { get; set; }

        [DataMember]
        public string RedirectUrl { get; set; }

        [DataMember]
        public Platform Channel { get; set; }

        [DataMember(Name = "psp")]
        public PaymentServiceProvider PaymentServiceProvider { get; set; }
        
        [DataMember(Name = "pspData")]
        public string PaymentServiceProviderData { get; set; }

        [DataMember(Name = "previousPspResponseData")]
        public string PreviousPaymentServiceProviderData { get; set; }
    }
}
