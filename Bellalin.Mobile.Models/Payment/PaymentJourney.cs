/*
 * Mutable state carried through one payment journey: an optional idempotent key, the previous
 * payment result and the available-methods result.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Payment
{
    [ExcludeFromCodeCoverage]
    public sealed class PaymentJourney
    {
        public Guid? IdempotentKeyGuid { get; set; }

        public MakePaymentResult PreviousMakePaymentResult { get; set; }

        public GetAvailablePaymentMethodsResult GetAvailablePaymentMethodsResult { get; set; }
    }
}
