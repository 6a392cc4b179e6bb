/*
 * Holds the last payment that BulkPurchaseAnnuityProduct carries: an optional amount, its
 * frequency and a flag for whether to show it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Json;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Models.Products
{
    [DataContract]
    public class LastPayment
    {
        [DataMember]
        public decimal? Value { get; set; }

        /// <summary>
        /// Json.NET builds the SafeEnumConverter with Frequency.Unknown passed as its constructor
        /// argument.
        /// </summary>
        [JsonConverter(typeof(SafeEnumConverter<Frequency>), Frequency.Unknown)]
        [DataMember]
        public Frequency PaymentFrequency { get; set; }

        [DataMember]
        public bool ShowPayment { get; set; }
    }
}
