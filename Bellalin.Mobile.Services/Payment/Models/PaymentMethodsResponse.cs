/*
 * Data contract for the payment methods reply; the string fields may be absent and stay null, and
 * the flags default to false.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Payment.Models
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class PaymentMethodsResponse
    {
        [DataMember]
        public string? ClientKey { get; set; }
        /// <summary>
        /// Raw provider name; the mapper parses it into an enum.
        /// </summary>
        [DataMember(Name = "psp")]
        public string? PaymentServiceProvider { get; set; }
        [DataMember(Name = "pspData")]
        public string? PaymentServiceProviderData { get; set; }
        [DataMember]
        public bool ShouldCaptureCardHolderName { get; set; }
        [DataMember]
        public bool ShouldCaptureBillingAddress { get; set; }
    }
}
