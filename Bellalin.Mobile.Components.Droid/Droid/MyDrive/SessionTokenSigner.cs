using Android.Runtime;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Components.MyDrive;
using Com.Ixratia.Mobile.Android.Common;
using Object = Java.Lang.Object;

namespace Bellalin.Mobile.Components.Droid.MyDrive
{
    /// <summary>
    /// Signs tokens by creating a session for access to the MyDrive API
    /// </summary>
    public class SessionTokenSigner : Object, ITokenSigner
    {
        /// <summary>
        /// The callback is always called: with the signed token, or, when no session provider is
        /// registered or CreateSession faults or is cancelled, with the null token the provider
        /// gives for a failed creation.
        /// </summary>
        public void Sign(string unsignedToken, IResultCallback callback)
        {
            if (AppContainerProxy.Instance.TryGetInstance<IMyDriveSessionProvider>(
                out var myDriveSessionProvider))
            {
                var sessionToken = System.Threading.Tasks.Task.Run(()=> myDriveSessionProvider?.CreateSession(unsignedToken));
                
                // Runs on a thread-pool thread, not the caller's thread.
                sessionToken.ContinueWith(token =>
                    callback.Execute(new Com.Ixratia.Mobile.Android.Common.Result.Success(token.IsCompletedSuccessfully ? token.Result : null)));
            }
            else
            {
                callback.Execute(new Com.Ixratia.Mobile.Android.Common.Result.Success((string)null));
            }
        }
    }
}
