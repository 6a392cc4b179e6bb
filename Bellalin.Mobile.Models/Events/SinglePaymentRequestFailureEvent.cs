/*
 * Wraps the Error of a failed single payment request, which is assigned once and read-only.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Results;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class SinglePaymentRequestFailureEvent
    {
        public Error Error { get; }
        
        public SinglePaymentRequestFailureEvent(Error error) => Error = error;
    }
}
