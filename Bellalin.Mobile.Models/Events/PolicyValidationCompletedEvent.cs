/*
 * Holds a PolicyValidationStatus that the constructor sets once; this class is not sealed.
 */
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Models.Events
{
    public class PolicyValidationCompletedEvent
    {
        public PolicyValidationStatus Status { get; }

        public PolicyValidationCompletedEvent(PolicyValidationStatus status) => Status = status;
    }
}
