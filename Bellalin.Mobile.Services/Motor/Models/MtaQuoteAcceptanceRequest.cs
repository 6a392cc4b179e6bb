using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Motor.Models
{
    /// <summary>
    /// Contains data required to accept a motor quote.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class MtaQuoteAcceptanceRequest
    {
        /// <summary>
        /// The policy reference number.
        /// </summary>
        [DataMember(Name = "policyNumber")]
        public string PolicyNumber { get; set; }

        /// <summary>
        /// The quote reference number.
        /// </summary>
        [DataMember(Name = "referenceNumber")]
        public string QuoteSequenceNumber { get; set; }
    }
}
