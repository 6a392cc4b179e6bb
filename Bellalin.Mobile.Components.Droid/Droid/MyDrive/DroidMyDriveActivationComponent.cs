/*
 * Activates a user account through the native ActivationService. It uses the API key from the
 * container's MyDriveSecureConfiguration and the given account id. ActivateUser passes itself as
 * the result callback, and Execute only logs the result, so callers get nothing back. If the
 * configuration is not registered, nothing happens and nothing is logged.
 */
using Bellalin.Mobile.Application.Support.Configuration.Secure.Models;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Components.MyDrive;
using Com.Ixratia.Mobile.Android.Common;
using Com.Ixratia.Mobile.Android.Portal.User;

namespace Bellalin.Mobile.Components.Droid.MyDrive
{
    public class DroidMyDriveActivationComponent : Java.Lang.Object, IMyDriveActivationComponent, IResultCallback
    {
        public void ActivateUser(string accountId, string activationId, string activationCode, string activationEmail)
        {
            if (AppContainerProxy.Instance.TryGetInstance<MyDriveSecureConfiguration>(out var myDriveSecureConfiguration))
            {
                var identity = new Identity(myDriveSecureConfiguration.ApiKey, accountId);
                var activationService = new ActivationService(identity);
                activationService.Activate(activationId, activationCode, activationEmail, this);
            }
        }

        public void Execute(Result result)
        {
            Logger.Log($"Result encountered: {result}");
        }
    }
}
