/*
 * Opens the system dialer with the number filled in; ActionDial shows the number without placing
 * the call.
 */
using System.Linq;
using Android.Content;
using Android.Net;
using Android.Content.PM;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.Components.Phone.Droid
{
    public class DroidPhoneDialer : BaseDialer
    {
        protected override bool MakeCall(string phoneNumber)
        {
            var phoneIntent = new Intent(Intent.ActionDial, Uri.Parse("tel:" + phoneNumber));

            var application = Android.App.Application.Context;
            var packageManager = application.PackageManager;
            // The intent is started only if some activity can handle it, and the result reports
            // whether it was. NewTask is added because the start comes from the application
            // context.
            var activities = packageManager.QueryIntentActivities(phoneIntent, (PackageInfoFlags)0);

            bool isIntentSafe = activities.Any();
            if (isIntentSafe)
            {
                phoneIntent.AddFlags(ActivityFlags.NewTask);
                application.StartActivity(phoneIntent);
            }
            return isIntentSafe;
        }

        protected override bool IsPhoneDialerFunctionalityAvailable()
        {
            return true;
        }
    }
}
