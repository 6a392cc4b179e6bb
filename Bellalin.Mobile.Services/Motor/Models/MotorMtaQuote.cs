/*
 * Data contract for the MTA quote that MotorMtaQuoteService reads from the quote response. Its
 * DataMember names give the wire keys, and some of them differ from the property names.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Motor.Models
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class MotorMtaQuote
    {
        /// <summary>
        /// The wire key referenceNumber maps here. MtaQuoteAcceptanceRequest sends the same key
        /// when the quote is accepted.
        /// </summary>
        [DataMember(Name = "referenceNumber", IsRequired = true)]
        public string QuoteSequenceNumber { get; set; }

        [DataMember(Name = "changeInPremium", IsRequired = true)]
        public decimal ChangeInPremium { get; set; }

        [DataMember(Name = "newPremium", IsRequired = true)]
        public decimal NewPremium { get; set; }

        /// <summary>
        /// This member is required but nullable: the key must be present in the contract, but its
        /// value may be null.
        /// </summary>
        [DataMember(Name = "currentInstallment", IsRequired = true)]
        public decimal? CurrentInstallment { get; set; }

        [DataMember(Name = "newInstallment", IsRequired = true)]
        public decimal? NewInstallment { get; set; }

        [DataMember(Name = "isDeclined")]
        public bool IsDeclined { get; set; }

        [DataMember(Name = "isReferred")]
        public bool IsReferred { get; set; }

        [DataMember(Name = "isGuaranteed")]
        public bool IsGuaranteed { get; set; }

        [DataMember(Name = "paymentMethod")]
        public string PaymentMethod { get; set; }
    }
}
