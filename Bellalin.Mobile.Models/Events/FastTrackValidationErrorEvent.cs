/*
 * Immutable holder for one UserRegistrationCodeValidationStatus, set by the constructor; the class
 * is not sealed, so subclasses can add data.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.User;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public class FastTrackValidationErrorEvent
    {
        public UserRegistrationCodeValidationStatus ValidationStatus { get; }

        public FastTrackValidationErrorEvent(UserRegistrationCodeValidationStatus validationStatus)
        {
            ValidationStatus = validationStatus;
        }
    }
}
