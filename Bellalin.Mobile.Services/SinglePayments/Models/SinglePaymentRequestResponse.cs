/*
 * Reply to a single payment request: destination email, beneficiary, unique account reference,
 * account number and sort code. Members have no explicit names, so they match the property names,
 * and the Module registers SinglePaymentRequestResponseMapper to turn this into
 * SinglePaymentRequestResult.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.SinglePayments.Models
{
    /// <summary>
    /// Response payload of a single payment request
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class SinglePaymentRequestResponse
    {
        [DataMember]
        public string DestinationEmailAddress { get; set; }

        [DataMember]
        public string Beneficiary { get; set; }

        [DataMember]
        public string UniqueAccountReference { get; set; }

        [DataMember]
        public string AccountNumber { get; set; }

        [DataMember]
        public string SortCode { get; set; }
    }
}
