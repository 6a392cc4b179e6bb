/*
 * Builds the SDK Identity from the API key in the secure configuration and the activation ID
 * returned by activating MyDrive. Every read of Identity resolves both services from the container
 * again and runs activation again. The calling thread blocks until activation finishes.
 */
using Android.Runtime;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.MyDrive.Activation;
using Bellalin.Mobile.Application.Support.Configuration.Secure.Models;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Models.MyDrive;
using Bellalin.Mobile.Models.Results;
using Com.Draretix.Android.Trips;
using Com.Ixratia.Mobile.Android.Common;
using Java.Lang;
using Exception = System.Exception;
using Object = Java.Lang.Object;
using Task = System.Threading.Tasks.Task;

namespace Bellalin.Mobile.Components.Droid.MyDrive
{
    /// <summary>
    /// Provides an instance of <see cref="Identity"/>
    /// </summary>
    public class IdentityProvider : Object, DsTripManager.IDsIdentityCallback
    {
        /// <summary>
        /// The SDK identity or null if unavailable
        /// </summary>
        public Identity Identity => GetIdentity();

        private static Identity GetIdentity()
        {
            // Returns null if either service is not registered, before any activation is
            // attempted.
            if (!AppContainerProxy.Instance.TryGetInstance<IMyDriveActivationBehavior>(out var myDriveActivationBehavior)
                || !AppContainerProxy.Instance.TryGetInstance<MyDriveSecureConfiguration>(out var configuration))
            {
                return null;
            }

            // Activate runs on the thread pool and the caller waits for its result, so an
            // exception it throws reaches the caller.
            var activationResult = Task.Run(() => myDriveActivationBehavior.Activate()).GetAwaiter().GetResult();
            
            var activationId = activationResult.ResultData?.ActivationId;

            // A null or empty activation ID, or missing result data, gives null rather than an
            // Identity.
            return activationId.IsNotNullOrEmpty() ? new Identity(configuration.ApiKey, activationId) : null;
        }
    }
}
