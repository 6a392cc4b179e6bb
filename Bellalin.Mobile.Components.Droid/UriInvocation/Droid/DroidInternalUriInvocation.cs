/*
 * Returns the app from an in-app browser view to a known activity. The activity is held weakly so
 * it can still be collected, in which case Close does nothing.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using System.Linq;

namespace Bellalin.Mobile.Components.UriInvocation.Droid
{
    public class DroidInternalUriInvocation : IInternalUriInvocation
    {
        private readonly WeakReference<Activity> _activityOnClose;

        public DroidInternalUriInvocation(Activity activityOnClose)
        {
            _activityOnClose = new WeakReference<Activity>(activityOnClose);
        }

        /// <summary>
        /// Restarting the activity's own class with ClearTop and SingleTop removes the activities
        /// stacked above it, such as the browser tab, and reuses the existing instance instead of
        /// creating another.
        /// </summary>
        public void Close()
        {
            if (_activityOnClose.TryGetTarget(out var currentActivity))
            {
                VerifyOnCloseActivityAttributes(currentActivity);

                var intent = new Intent(currentActivity, currentActivity.Class);
                intent.AddFlags(ActivityFlags.ClearTop);
                intent.AddFlags(ActivityFlags.SingleTop);

                currentActivity.StartActivity(intent);
            }
        }

        /// <summary>
        /// Reads the ActivityAttribute by reflection and requires SingleTask launch mode and an
        /// entry in history, since Close depends on finding that instance in the back stack.
        /// </summary>
        private void VerifyOnCloseActivityAttributes(Activity activity)
        {
            var activityAttVal = activity.GetType().GetCustomAttributes(typeof(ActivityAttribute), true).FirstOrDefault()
                as ActivityAttribute;

            if (activityAttVal.LaunchMode != LaunchMode.SingleTask)
            {
                throw new UriComponentException("Activities that close a URI invocation must use launch mode SingleTask");
            }

            if (activityAttVal.NoHistory == true)
            {
                throw new UriComponentException("Activities that close a URI invocation must be in the history stack");
            }
        }
    }
}
