/*
 * Carries the policy number for which a single payment request succeeded.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class SinglePaymentRequestSuccessEvent
    {
        public string PolicyNumber { get; }
        
        public SinglePaymentRequestSuccessEvent(string policyNumber) => PolicyNumber = policyNumber;
    }
}
