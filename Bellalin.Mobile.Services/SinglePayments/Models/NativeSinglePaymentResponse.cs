/*
 * The status and "payment" members of a native single payment reply, which
 * NativeSinglePaymentsResponseMapper copies unchanged into a MakePaymentResult.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Payment;

namespace Bellalin.Mobile.Services.SinglePayments.Models
{
    /// <summary>
    /// Response payload of a native single payment
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class NativeSinglePaymentResponse
    {
        /// <summary>
        /// With no Name given, the data contract member name is the property name,
        /// SinglePaymentStatus.
        /// </summary>
        [DataMember]
        public SinglePaymentStatus SinglePaymentStatus { get; set; }
        
        [DataMember(Name =  "payment")]
        public PaymentResponse PaymentResponse { get; set; }
    }
}
