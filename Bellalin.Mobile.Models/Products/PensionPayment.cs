/*
 * Describes one pension payment: gross and net amounts, frequency, tax relief with its flag,
 * indexation text and a payment type. PensionProduct keeps a list of these.
 */
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Json;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Models.Products
{
    [DataContract]
    public class PensionPayment
    {
        /// <summary>
        /// Serialized under the contract name Value, not GrossAmount.
        /// </summary>
        [DataMember(Name = "Value")]
        public decimal GrossAmount { get; set; }

        [DataMember]
        public decimal NetAmount { get; set; }

        [DataMember]
        public Frequency PaymentFrequency { get; set; }

        [DataMember]
        public decimal TaxRelief { get; set; }

        [DataMember]
        public bool HasTaxRelief { get; set; }

        [DataMember]
        public string Indexation { get; set; }

        /// <summary>
        /// Json.NET passes PensionPaymentType.Unknown to the converter's constructor, and the
        /// initializer also starts the property at Unknown.
        /// </summary>
        [JsonConverter(typeof(SafeEnumConverter<PensionPaymentType>), PensionPaymentType.Unknown)]
        [DataMember]
        public PensionPaymentType PaymentType { get; set; } = PensionPaymentType.Unknown;
    }
}
