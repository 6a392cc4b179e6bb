/*
 * Immutable holder for one ForgottenUsernameResult value, supplied to the constructor and exposed
 * through a get-only property.
 */
using Bellalin.Mobile.Models.Authentication;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class ForgottenUsernameCompletedEvent
    {
        public ForgottenUsernameResult Result { get; }

        public ForgottenUsernameCompletedEvent(ForgottenUsernameResult result)
        {
            Result = result;
        }
    }
}
