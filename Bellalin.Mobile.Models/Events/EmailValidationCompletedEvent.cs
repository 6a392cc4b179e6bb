/*
 * Immutable holder for one EmailValidationStatus; it is neither sealed nor excluded from coverage,
 * unlike most types here.
 */
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Models.Events
{
    public class EmailValidationCompletedEvent
    {
        public EmailValidationStatus Status { get; }

        public EmailValidationCompletedEvent(EmailValidationStatus status)
        {
            Status = status;
        }
    }
}
