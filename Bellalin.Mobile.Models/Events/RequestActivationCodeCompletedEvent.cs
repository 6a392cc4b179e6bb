/*
 * Carries the ForgottenPasswordResult of a completed activation code request, which the
 * constructor sets once.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class RequestActivationCodeCompletedEvent
    {
        public ForgottenPasswordResult Result { get; }

        public RequestActivationCodeCompletedEvent(ForgottenPasswordResult result) => Result = result;
    }
}
