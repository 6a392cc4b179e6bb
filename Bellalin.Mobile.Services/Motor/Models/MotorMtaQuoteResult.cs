/*
 * Wraps a MotorMtaQuote as the result type returned inside a ServiceResult.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Motor.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class MotorMtaQuoteResult
    {
        public MotorMtaQuote Quote { get; set; }
    }
}
