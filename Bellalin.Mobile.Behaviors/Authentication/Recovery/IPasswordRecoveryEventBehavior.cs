/*
 * Synchronously converts a URL string into an UpdatePasswordActivationData value.
 */
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Behaviors.Authentication.Recovery
{
    public interface IPasswordRecoveryEventBehavior
    {
        UpdatePasswordActivationData ProcessUrlEvent(string url);
    }
}
