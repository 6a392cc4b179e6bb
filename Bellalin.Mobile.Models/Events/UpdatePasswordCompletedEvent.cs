/*
 * Carries the UpdatePasswordResult of a completed password update, which the constructor sets
 * once.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class UpdatePasswordCompletedEvent
    {
        public UpdatePasswordResult Result { get; }

        public UpdatePasswordCompletedEvent(UpdatePasswordResult result) => Result = result;
    }
}
