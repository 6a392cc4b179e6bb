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
        /// The callback runs only when a session provider is registered and CreateSession
        /// completes; otherwise, or on a fault or cancellation, it is never called.
        /// </summary>
        public void Sign(string unsignedToken, IResultCallback callback)
        {
            if (AppContainerProxy.Instance.TryGetInstance<IMyDriveSessionProvider>(
                out var myDriveSessionProvider))
            {
                var sessionToken = System.Threading.Tasks.Task.Run(()=> myDriveSessionProvider?.CreateSession(unsignedToken));
                
                // Runs on a thread-pool thread, not the caller's thread.
                sessionToken.ContinueWith(token =>
                    callback.Execute(new Com.Ixratia.Mobile.Android.Common.Result.Success(token.Result)),
                    System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion);
            }
        }
    }
}
