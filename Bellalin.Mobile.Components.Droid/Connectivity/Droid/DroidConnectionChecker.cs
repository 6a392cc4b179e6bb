/*
 * Reports whether the device has an active, connected network by asking Android's
 * ConnectivityManager each time IsConnected is read; no result is cached.
 */
using Android.Net;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.Components.Connectivity.Droid
{
    public class DroidConnectionChecker : IConnectionChecker
    {
        public bool IsConnected
        {
            get
            {
                ConnectivityManager cm = (ConnectivityManager)global::Android.App.Application.Context.GetSystemService(global::Android.Content.Context.ConnectivityService);
                NetworkInfo networkInfo = cm.ActiveNetworkInfo;
                // With no active network, ActiveNetworkInfo is null and the property returns
                // false.
                return networkInfo != null && networkInfo.IsConnected;
            }
        }
    }
}
