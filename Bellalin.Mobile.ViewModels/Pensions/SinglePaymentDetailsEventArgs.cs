/*
 * Carries a SinglePaymentDetailsEventType to event handlers; the value is fixed at construction
 * and read-only afterwards.
 */
namespace Bellalin.Mobile.ViewModels.Pensions
{
  using System;
  using System.Diagnostics.CodeAnalysis;

  [ExcludeFromCodeCoverage]
  public class SinglePaymentDetailsEventArgs : EventArgs
  {
    public SinglePaymentDetailsEventType Type { get; }

    public SinglePaymentDetailsEventArgs(SinglePaymentDetailsEventType type)
    {
      Type = type;
    }
  }
}
