/*
 * Immutable holder for one RegistrationStatus value, supplied to the constructor and readable
 * through a get-only property; it has no other state.
 */
using Bellalin.Mobile.Models.Authentication;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class CreateGuestUserCompletedEvent
    {
        public RegistrationStatus RegistrationStatus { get; }

        public CreateGuestUserCompletedEvent(RegistrationStatus registrationStatus)
        {
            RegistrationStatus = registrationStatus;
        }
    }
}
