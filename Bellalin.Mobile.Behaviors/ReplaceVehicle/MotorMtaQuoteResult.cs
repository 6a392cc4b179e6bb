/*
 * Wraps one MotorMtaQuote in a result object whose Quote is set once, in the constructor, and is
 * read-only after that.
 */
using Bellalin.Mobile.Services.Motor.Models;

namespace Bellalin.Mobile.Behaviors.ReplaceVehicle
{
    public class MotorMtaQuoteResult
    {
        public MotorMtaQuote Quote { get; }

        public MotorMtaQuoteResult(MotorMtaQuote motorMtaQuote)
        {
            Quote = motorMtaQuote;
        }
    }
}
