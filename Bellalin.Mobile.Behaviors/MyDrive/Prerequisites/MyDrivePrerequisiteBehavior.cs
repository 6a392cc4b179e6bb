namespace Bellalin.Mobile.Behaviors.MyDrive.Prerequisites
{
    using System;
    using System.Threading.Tasks;

    using Bellalin.Mobile.Components.Battery;
    using Bellalin.Mobile.Components.MyDrive;
    using Bellalin.Mobile.Models.MyDrive;

    /// <summary>
    /// Needs to handle all the prerequisite requests together as the result is posted back to the activity which initiated the permissions request.
    /// That result is delegated to this behavior which then determines if another request needs to be made or the original request needs to be returned. 
    /// </summary>
    public class MyDrivePrerequisiteBehavior : IMyDrivePrerequisiteBehavior, IMyDrivePermissionsResultListener, IBatteryOptimizationResultListener
    {
        private readonly IBatteryOptimizationComponent _batteryOptimizationComponent;
        private readonly IMyDrivePermissionsComponent _myDrivePermissionsComponent;

        /// <summary>
        /// The result listener to be notified of the requests result
        /// </summary>
        private IMyDrivePrerequisiteResultListener _prerequisiteResultListener;

        /// <summary>
        /// Initializes a new instance of the <see cref="MyDrivePrerequisiteBehavior"/> class.
        /// </summary>
        /// <param name="batteryOptimizationComponent">The battery optimization component.</param>
        /// <param name="myDrivePermissionsComponent">The my drive permissions component.</param>
        public MyDrivePrerequisiteBehavior(
            IBatteryOptimizationComponent batteryOptimizationComponent,
            IMyDrivePermissionsComponent myDrivePermissionsComponent)
        {
            _batteryOptimizationComponent = batteryOptimizationComponent;
            _myDrivePermissionsComponent = myDrivePermissionsComponent;
        }

        /// <summary>
        /// Callback interface for when a request has resulted in all permissions granted
        /// </summary>
        public void OnGranted()
        {
            // The listener is the one set by the latest RequestPrerequisite call; results that
            // arrive before any request are ignored.
            _prerequisiteResultListener?.OnRequestResult(true);
        }

        /// <summary>
        /// Callback interface for when a request has resulted in at least one permission denied
        /// </summary>
        public void OnDenied()
        {
            _prerequisiteResultListener?.OnRequestResult(false);
        }

        /// <summary>
        /// Callback interface for when a request has resulted in a permission being allowed.
        /// </summary>
        /// <param name="permission">Allowed Permission</param>
        public void OnAllowed(MyDrivePermission permission)
        {
            _prerequisiteResultListener?.OnRequestResult(true);
        }

        /// <summary>
        /// Callback interface for when a request has resulted in a permission being denied.
        /// </summary>
        /// <param name="permission">Denied Permission</param>
        public void OnDenied(MyDrivePermission permission)
        {
            _prerequisiteResultListener?.OnRequestResult(false);
        }

        /// <inheritdoc />
        public async Task<MyDrivePrerequisite> GetHighestPriorityPrerequisite()
        {
            // None means every requirement is already met.
            var prerequisite = MyDrivePrerequisite.None;

            var missingPermissions = await _myDrivePermissionsComponent.GetMissingPermissions();

            // Priority order: foreground location, background location, activity recognition,
            // foreground notification, background notification, battery optimization, then phone.
            if (missingPermissions.Contains(MyDrivePermission.ForegroundLocation))
            {
                prerequisite = MyDrivePrerequisite.ForegroundLocation;
            }
            else if (missingPermissions.Contains(MyDrivePermission.BackgroundLocation))
            {
                prerequisite = MyDrivePrerequisite.BackgroundLocation;
            }
            else if (missingPermissions.Contains(MyDrivePermission.ActivityRecognition))
            {
                prerequisite = MyDrivePrerequisite.ActivityRecognition;
            }
            else if (missingPermissions.Contains(MyDrivePermission.NotificationForeground))
            {
                prerequisite = MyDrivePrerequisite.NotificationForeground;
            }
            else if (missingPermissions.Contains(MyDrivePermission.NotificationBackground))
            {
                prerequisite = MyDrivePrerequisite.NotificationBackground;
            }
            else if (_batteryOptimizationComponent.IsOptimized())
            {
                // Battery optimization is checked before phone, so phone is asked for last.
                prerequisite = MyDrivePrerequisite.BatteryOptimization;
            }
            else if (missingPermissions.Contains(MyDrivePermission.Phone))
            {
                prerequisite = MyDrivePrerequisite.Phone;
            }
            
            return prerequisite;
        }

        /// <inheritdoc />
        public async Task<MyDrivePrerequisite> GetNextPrerequisite(MyDrivePrerequisite currentPrerequisite)
        {
            // None has no next step; GetHighestPriorityPrerequisite starts the sequence.
            if (currentPrerequisite == MyDrivePrerequisite.None)
            {
                throw new InvalidOperationException($"{nameof(MyDrivePrerequisite)}.{nameof(MyDrivePrerequisite.None)} is invalid input for this method, you probably want to use {nameof(GetHighestPriorityPrerequisite)}() instead.");
            }

            // Permissions are read again because the last request may have changed them.
            var missingPermissions = await _myDrivePermissionsComponent.GetMissingPermissions();

            var nextPrerequisite = MyDrivePrerequisite.None;
            // If we are checking foreground location we need to add separate check for background before going down to battery optimization
            if(currentPrerequisite == MyDrivePrerequisite.ForegroundLocation && missingPermissions.Contains(MyDrivePermission.BackgroundLocation) && !missingPermissions.Contains(MyDrivePermission.ForegroundLocation))
            {
                nextPrerequisite = MyDrivePrerequisite.BackgroundLocation;
            }
            else if (missingPermissions.Contains(MyDrivePermission.ActivityRecognition) && (currentPrerequisite == MyDrivePrerequisite.ForegroundLocation || currentPrerequisite == MyDrivePrerequisite.BackgroundLocation))
            {
                nextPrerequisite = MyDrivePrerequisite.ActivityRecognition;
            }
            else if (missingPermissions.Contains(MyDrivePermission.NotificationForeground) && (currentPrerequisite == MyDrivePrerequisite.ForegroundLocation || currentPrerequisite == MyDrivePrerequisite.BackgroundLocation || currentPrerequisite == MyDrivePrerequisite.ActivityRecognition))
            {
                nextPrerequisite = MyDrivePrerequisite.NotificationForeground;
            }
            else if (missingPermissions.Contains(MyDrivePermission.NotificationBackground) && (currentPrerequisite == MyDrivePrerequisite.ForegroundLocation || currentPrerequisite == MyDrivePrerequisite.BackgroundLocation || currentPrerequisite == MyDrivePrerequisite.ActivityRecognition || currentPrerequisite == MyDrivePrerequisite.NotificationForeground))
            {
                nextPrerequisite = MyDrivePrerequisite.NotificationBackground;
            }
            else if (_batteryOptimizationComponent.IsOptimized() && (currentPrerequisite == MyDrivePrerequisite.ForegroundLocation || currentPrerequisite == MyDrivePrerequisite.BackgroundLocation || currentPrerequisite == MyDrivePrerequisite.ActivityRecognition || currentPrerequisite == MyDrivePrerequisite.NotificationForeground || currentPrerequisite == MyDrivePrerequisite.NotificationBackground))
            {
                nextPrerequisite = MyDrivePrerequisite.BatteryOptimization;
            }
            else if (missingPermissions.Contains(MyDrivePermission.Phone) && currentPrerequisite != MyDrivePrerequisite.Phone)
            {
                nextPrerequisite = MyDrivePrerequisite.Phone;
            }
            
            return nextPrerequisite;
        }

        /// <inheritdoc />
        public void RequestPrerequisite(MyDrivePrerequisite prerequisite, IMyDrivePrerequisiteResultListener listener)
        {
            // Only one listener is kept; a new request replaces the earlier listener before its
            // result arrives.
            _prerequisiteResultListener = listener;
            // None and values not listed send no request, so the listener is never called.
            switch (prerequisite)
            {
                case MyDrivePrerequisite.ActivityRecognition:
                    _myDrivePermissionsComponent.RequestPermission(MyDrivePermission.ActivityRecognition, this);
                    break;
                case MyDrivePrerequisite.BatteryOptimization:
                    // The battery journey reports back through this object as its result listener,
                    // like the permission requests.
                    _batteryOptimizationComponent.StartOptimizationJourney(this);
                    break;
                case MyDrivePrerequisite.BackgroundLocation:
                    _myDrivePermissionsComponent.RequestPermission(MyDrivePermission.BackgroundLocation, this);
                    break;
                case MyDrivePrerequisite.ForegroundLocation:
                    _myDrivePermissionsComponent.RequestPermission(MyDrivePermission.ForegroundLocation, this);
                    break;
                case MyDrivePrerequisite.NotificationForeground:
                    _myDrivePermissionsComponent.RequestPermission(MyDrivePermission.NotificationForeground, this);
                    break;
                case MyDrivePrerequisite.NotificationBackground:
                    _myDrivePermissionsComponent.RequestPermission(MyDrivePermission.NotificationBackground, this);
                    break;
                case MyDrivePrerequisite.Phone:
                    _myDrivePermissionsComponent.RequestPermission(MyDrivePermission.Phone, this);
                    break;
            }
        }
    }
}
