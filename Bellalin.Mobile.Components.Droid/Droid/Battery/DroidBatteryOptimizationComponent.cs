/*
 * Asks the user to exempt the app from Android battery optimization and reports the outcome. The
 * constructor registers an activity-result launcher on the current top AppCompatActivity, with
 * this object as the callback. StartOptimizationJourney stores the listener and launches the
 * system request screen. When that screen returns, OnActivityResult checks IsOptimized again and
 * calls OnDenied or OnGranted.
 */
using System;
using Android.Content;
using Android.Net;
using Android.OS;
using AndroidX.Activity.Result;
using AndroidX.Activity.Result.Contract;
using AndroidX.AppCompat.App;
using Bellalin.Mobile.Application.Support.Droid;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Battery;

namespace Bellalin.Mobile.Components.Droid.Battery
{
    public class DroidBatteryOptimizationComponent : Java.Lang.Object, IBatteryOptimizationComponent, IActivityResultCallback
    {
        private readonly ActivityResultLauncher _activityResultLauncher;
        /// <summary>
        /// Set by StartOptimizationJourney and read in OnActivityResult; each journey replaces the
        /// listener of the one before.
        /// </summary>
        private IBatteryOptimizationResultListener _listener;

        public DroidBatteryOptimizationComponent()
        {
            _activityResultLauncher = GetActivityResultLauncher();
        }
        
        public void OnActivityResult(Java.Lang.Object result)
        {
            // The result object is ignored. The power manager's current state decides the outcome,
            // so it reflects the actual setting.
            if (IsOptimized())
            {
                _listener?.OnDenied();
            }
            else
            {
                _listener?.OnGranted();
            }
        }

        public bool IsOptimized()
        {
            var application = Android.App.Application.Context;
            string packageName = application.PackageName;
            var pm = application.GetSystemService(Context.PowerService) as PowerManager;
            // Starts as optimized, so a missing package name or power service reports true.
            bool isOptimized = true;

            if (StringExtensions.IsNotNullOrWhitespace(packageName))
            {
                if (pm != null)
                {
                    isOptimized = !pm.IsIgnoringBatteryOptimizations(packageName);
                }
            }

            return isOptimized;

        }

        public void StartOptimizationJourney(IBatteryOptimizationResultListener batteryOptimizationResultListener)
        {
            _listener = batteryOptimizationResultListener;

            var application = Android.App.Application.Context;

            // Without a package name the request URI cannot be formed, so the listener is denied
            // at once.
            if (StringExtensions.IsNullOrWhitespace(application.PackageName))
            {
                _listener.OnDenied();
                return;
            }
            
            var intent = new Intent();
            intent.SetAction("android.settings.REQUEST_IGNORE_BATTERY_OPTIMIZATIONS");
            // For example, the package com.example.app gives the URI "package:com.example.app".
            intent.SetData(Android.Net.Uri.Parse("package:" + application.PackageName));
            // If no AppCompatActivity was on top at construction, the launcher is null, nothing
            // launches and the listener is not called.
            _activityResultLauncher?.Launch(intent);
        }

        private ActivityResultLauncher GetActivityResultLauncher()
        {
            ActivityResultLauncher activityResultLauncher = null;
            if (ActivityFinder.CurrentTopActivity() is AppCompatActivity activity)
            {
                // A new Guid makes the key unique, so each instance registers under its own key in
                // the activity's registry.
                activityResultLauncher = activity.ActivityResultRegistry.Register(
                    nameof(DroidBatteryOptimizationComponent) + Guid.NewGuid(),
                    new ActivityResultContracts.StartActivityForResult(),
                    this);
            }

            return activityResultLauncher;
        }
    }
}
