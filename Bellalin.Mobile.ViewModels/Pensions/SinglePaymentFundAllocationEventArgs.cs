/*
 * Event data that carries a single event type describing what the user did on a fund allocation
 * screen.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    [ExcludeFromCodeCoverage]
    public sealed class SinglePaymentFundAllocationEventArgs : EventArgs
    {
        public SinglePaymentFundAllocationEventType Type { get; }

        public SinglePaymentFundAllocationEventArgs(SinglePaymentFundAllocationEventType type)
        {
            Type = type;
        }
    }
}
