/*
 * Works out which driving-related Android runtime permissions apply on this device, which of them
 * are still denied, and asks the user for them. The constructor registers two launchers with the
 * result registry of the top AppCompatActivity: one asks for a single permission and one asks for
 * several. Each launcher reports to its own callback object. RequestPermission stores the
 * requested permission and listener on the single callback before it launches, so a result is
 * reported for the most recent request. Location on OS 12 and later goes through the multiple
 * launcher instead. If the top activity is not an AppCompatActivity, both launchers are null and
 * requests return without reaching the listener.
 */
using System;
using System.Collections.Generic;
using Android;
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using AndroidX.Activity.Result;
using AndroidX.Activity.Result.Contract;
using AndroidX.AppCompat.App;
using Bellalin.Mobile.Application.Support.Droid;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Components.MyDrive;
using Bellalin.Mobile.Models.MyDrive;
using Java.Lang;
using ArrayMap = AndroidX.Collection.ArrayMap;
using ContextCompat = AndroidX.Core.Content.ContextCompat;
using Boolean = Java.Lang.Boolean;
using Object = Java.Lang.Object;
using MyDrivePermission = Bellalin.Mobile.Components.MyDrive.MyDrivePermission;

namespace Bellalin.Mobile.Components.Droid.MyDrive
{
    public class DroidMyDrivePermissionsComponent : IMyDrivePermissionsComponent
    {
        /// <summary>
        /// These are OS major versions compared with IDeviceInfo.OsMajorVersion. At or above 10,
        /// activity recognition and background location are required. At or above 12, Location asks
        /// for coarse and fine location together.
        /// </summary>
        private const int ActivityDetectionRequestMandatoryMinimumVersion = 10;
        private const int BackgroundLocationRequestMandatoryMinimumVersion = 10;
        private const int CoarseLocationRequestMandatoryMinimumVersion = 12;

        private readonly IDeviceInfo _deviceInfo;

        /// <summary>
        /// This callback is shared by every single-permission request. It holds only the most
        /// recent permission and listener, so a second request made before the first returns takes
        /// over its reporting.
        /// </summary>
        private readonly SingleRequestCallback _singleRequestCallback;
        private readonly ActivityResultLauncher _singleResultLauncher;

        private readonly MultipleRequestCallback _multipleRequestCallback;
        private readonly ActivityResultLauncher _multipleResultLauncher;

        public DroidMyDrivePermissionsComponent(IDeviceInfo deviceInfo)
        {
            _deviceInfo = deviceInfo;

            // The callback must exist before the launcher is built, because registration passes
            // the _singleRequestCallback field. Reversing these lines would register a null
            // callback.
            _singleRequestCallback = new SingleRequestCallback();
            _singleResultLauncher = GetSingleResultLauncher();

            _multipleRequestCallback = new MultipleRequestCallback();
            _multipleResultLauncher = GetMultipleResultLauncher();
        }

        /// <summary>
        /// Location and ReadPhoneState are always included. For example, OsMajorVersion 9 gives
        /// [Location, ReadPhoneState], and 10 or above also adds ActivityDetection and
        /// BackgroundLocation.
        /// </summary>
        public IList<MyDrivePermission> GetRequiredPermissionsForPlatform()
        {
            var requiredPermissions = new List<MyDrivePermission> {MyDrivePermission.Location
                , MyDrivePermission.ReadPhoneState};

            if (_deviceInfo.OsMajorVersion >= ActivityDetectionRequestMandatoryMinimumVersion)
            {
                requiredPermissions.Add(MyDrivePermission.ActivityDetection);
            }
            
            if (_deviceInfo.OsMajorVersion >= BackgroundLocationRequestMandatoryMinimumVersion)
            {
                requiredPermissions.Add(MyDrivePermission.BackgroundLocation);
            }

            return requiredPermissions;
        }

        /// <summary>
        /// Each check runs synchronously against the application context. A permission counts as
        /// missing only when its state is Denied, and results are listed in the order
        /// ActivityDetection, Location, BackgroundLocation, ReadPhoneState.
        /// </summary>
        public async System.Threading.Tasks.Task<IList<MyDrivePermission>> GetMissingPermissions()
        {
            var missingPermissions = new List<MyDrivePermission>();

            var context = Android.App.Application.Context;

            // Below version 10, activity recognition is never reported missing, which matches
            // GetRequiredPermissionsForPlatform.
            if (_deviceInfo.OsMajorVersion >= ActivityDetectionRequestMandatoryMinimumVersion
                && ContextCompat.CheckSelfPermission(context, Manifest.Permission.ActivityRecognition) == Permission.Denied)
            {
                missingPermissions.Add(MyDrivePermission.ActivityDetection);
            }

            // Location is judged by fine location alone, so a device with only coarse location
            // granted still reports Location as missing.
            if (ContextCompat.CheckSelfPermission(context, Manifest.Permission.AccessFineLocation) == Permission.Denied)
            {
                missingPermissions.Add(MyDrivePermission.Location);
            }


            if (_deviceInfo.OsMajorVersion >= BackgroundLocationRequestMandatoryMinimumVersion
                && ContextCompat.CheckSelfPermission(context, Manifest.Permission.AccessBackgroundLocation) == Permission.Denied)
            {
                missingPermissions.Add(MyDrivePermission.BackgroundLocation);
            }

            if (ContextCompat.CheckSelfPermission(context, Manifest.Permission.ReadPhoneState) == Permission.Denied)
            {
                missingPermissions.Add(MyDrivePermission.ReadPhoneState);
            }

            return missingPermissions;
        }

        public void RequestPermission(MyDrivePermission permission, IMyDrivePermissionsResultListener listener)
        {
            // The values are stored before the switch, so an unsupported permission still replaces
            // the previous listener before the exception is thrown.
            _singleRequestCallback.SetCallbackValues(permission, listener);

            switch (permission)
            {
                case MyDrivePermission.ActivityDetection:
                    _singleResultLauncher?.Launch(Manifest.Permission.ActivityRecognition);
                    break;
                case MyDrivePermission.Location:
                    // Location needs a separate path because OS 12 and later asks for coarse and
                    // fine location as a pair.
                    RequestLocationPermission(listener);
                    break;
                case MyDrivePermission.BackgroundLocation:
                    _singleResultLauncher?.Launch(Manifest.Permission.AccessBackgroundLocation);
                    break;
                case MyDrivePermission.ReadPhoneState:
                    _singleResultLauncher?.Launch(Manifest.Permission.ReadPhoneState);
                    break; 
                default: throw new ArgumentException($"Unsupported permission: {permission}");
            }
        }

        /// <summary>
        /// Returns null when the top activity is not an AppCompatActivity. The launcher stays bound
        /// to that activity's registry.
        /// </summary>
        private ActivityResultLauncher GetSingleResultLauncher()
        {
            ActivityResultLauncher resultLauncher = null;
            
            // RegisterForActivityResult fails once the activity is started by the framework, so
            // the launcher is registered with the activity's registry, which takes it at any time.
            if (ActivityFinder.CurrentTopActivity() is AppCompatActivity activity)
            {
                // Adding a new Guid to the key gives every component instance its own registry
                // entry, so two instances do not share one key.
                resultLauncher = activity.ActivityResultRegistry.Register(
                    nameof(DroidMyDrivePermissionsComponent) + Guid.NewGuid(),
                    new ActivityResultContracts.RequestPermission(),
                    _singleRequestCallback);
            }

            return resultLauncher;
        }

        /// <summary>
        /// Uses the same registration as GetSingleResultLauncher, but with the
        /// RequestMultiplePermissions contract, whose result is a map from permission to grant.
        /// </summary>
        private ActivityResultLauncher GetMultipleResultLauncher()
        {
            ActivityResultLauncher resultLauncher = null;

            if (ActivityFinder.CurrentTopActivity() is AppCompatActivity activity)
            {
                resultLauncher = activity.ActivityResultRegistry.Register(
                    nameof(DroidMyDrivePermissionsComponent) + Guid.NewGuid(),
                    new ActivityResultContracts.RequestMultiplePermissions(), _multipleRequestCallback);
            }

            return resultLauncher;
        }

        /// <summary>
        /// On OS 12 and later, coarse and fine location are asked for together through the multiple
        /// launcher. Below that, only fine location is asked for, through the single launcher whose
        /// callback RequestPermission has already set to Location.
        /// </summary>
        private void RequestLocationPermission(IMyDrivePermissionsResultListener listener)
        {
            if (_deviceInfo.OsMajorVersion >= CoarseLocationRequestMandatoryMinimumVersion)
            {
                var permissions = new[]
                {
                    Manifest.Permission.AccessCoarseLocation,
                    Manifest.Permission.AccessFineLocation
                };
                
                // The listener is set just before launching. The result is always reported as
                // Location, whatever permissions are in the array.
                _multipleRequestCallback.Listener = listener;
                
                _multipleResultLauncher?.Launch(permissions);
            }
            else
            {
                _singleResultLauncher?.Launch(Manifest.Permission.AccessFineLocation);
            }
        }

        /// <summary>
        /// For simple <see cref="MyDrivePermission"/> requests
        /// </summary>
        private sealed class SingleRequestCallback : Object, IActivityResultCallback
        {
            private MyDrivePermission _permission;
            private IMyDrivePermissionsResultListener _listener;

            /// <summary>
            /// The RequestPermission contract returns a boolean. True calls OnAllowed and false
            /// calls OnDenied for the stored permission, and nothing is reported if no listener has
            /// been set.
            /// </summary>
            public void OnActivityResult(Object result)
            {
                if ((bool) result)
                {
                    _listener?.OnAllowed(_permission);
                }
                else
                {
                    _listener?.OnDenied(_permission);
                }
            }

            public void SetCallbackValues(MyDrivePermission permission, IMyDrivePermissionsResultListener listener)
            {
                _permission = permission;
                _listener = listener;
            }
        }

        /// <summary>
        /// For more complex permission requests i.e. <see cref="MyDrivePermission.Location"/>
        /// </summary>
        private sealed class MultipleRequestCallback : Object, IActivityResultCallback
        {
            public IMyDrivePermissionsResultListener Listener { get; set; }
            
            /// <summary>
            /// Location counts as allowed only if the fine-location entry is true in either map
            /// form. For example, {coarse: true, fine: false} leads to OnDenied(Location).
            /// </summary>
            public void OnActivityResult(Object result)
            {
                var permissionsGranted = ParseDictionaryResult(result) || ParseArrayResult(result);
                
                if (permissionsGranted)
                {
                    Listener?.OnAllowed(MyDrivePermission.Location);
                }
                else
                {
                    Listener?.OnDenied(MyDrivePermission.Location);
                }
            }

            /// <summary>
            /// Returns false unless the result is a JavaDictionary whose fine-location entry is a
            /// Java Boolean holding true.
            /// </summary>
            private static bool ParseDictionaryResult(Object result)
            {
                return result is JavaDictionary dicResult
                       && dicResult.Contains(Manifest.Permission.AccessFineLocation)
                       && dicResult[Manifest.Permission.AccessFineLocation] is Boolean isAllowed
                       && isAllowed.BooleanValue();
            }
            
            /// <summary>
            /// This is the ArrayMap counterpart of ParseDictionaryResult. Either form of the result
            /// is accepted.
            /// </summary>
            private static bool ParseArrayResult(Object result)
            {
                return result is ArrayMap arrayResult
                       && arrayResult.ContainsKey(Manifest.Permission.AccessFineLocation)
                       && arrayResult.Get(Manifest.Permission.AccessFineLocation) is Boolean isAllowed
                       && isAllowed.BooleanValue();
            }
        }
    }
}
