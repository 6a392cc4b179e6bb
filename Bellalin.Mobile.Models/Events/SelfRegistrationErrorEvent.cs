/*
 * Wraps a SelfRegistrationError, which the constructor assigns once and which the event exposes
 * read-only.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.User;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class SelfRegistrationErrorEvent
    {
        public SelfRegistrationError Error { get; }
        public SelfRegistrationErrorEvent(SelfRegistrationError error) => Error = error;
    }
}
