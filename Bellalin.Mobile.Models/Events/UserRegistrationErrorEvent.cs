/*
 * Wraps a UserRegistrationError, which the constructor assigns once and which the event exposes
 * read-only.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.User;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class UserRegistrationErrorEvent
    {
        public UserRegistrationError Error { get; }
        public UserRegistrationErrorEvent(UserRegistrationError error) => Error = error;
    }
}
