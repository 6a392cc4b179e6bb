/*
 * Wraps an UpdateUserError, which the constructor assigns once and which the event exposes
 * read-only.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.User;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class UpdateUserErrorEvent
    {
        public UpdateUserError Error { get; }
        public UpdateUserErrorEvent(UpdateUserError error) => Error = error;
    }
}
