/*
 * Wraps a UserVerificationError, which the constructor assigns once and which the event exposes
 * read-only.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.User;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class UserVerificationErrorEvent
    {
        public UserVerificationError Error { get; }

        public UserVerificationErrorEvent(UserVerificationError error) => Error = error;
    }
}
