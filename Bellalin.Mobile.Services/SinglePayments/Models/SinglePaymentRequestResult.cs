/*
 * Holds the same five strings as SinglePaymentRequestResponse, without data contract attributes,
 * as the result type SinglePaymentRequestResponseMapper is registered to produce.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.SinglePayments.Models
{
    /// <summary>
    /// Result of a single payment request
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class SinglePaymentRequestResult
    {
        public string DestinationEmailAddress { get; set; }
        public string Beneficiary { get; set; }
        public string UniqueAccountReference { get; set; }
        public string AccountNumber { get; set; }
        public string SortCode { get; set; }
    }
}
