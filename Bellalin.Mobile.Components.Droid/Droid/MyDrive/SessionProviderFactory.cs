/*
 * Gives the SDK a new SessionTokenSigner on each Make call.
 */
using Android.Runtime;
using Com.Ixratia.Mobile.Android.Common;
using Object = Java.Lang.Object;

namespace Bellalin.Mobile.Components.Droid.MyDrive
{
    public class SessionProviderFactory : Object, IFactory
    {
        public Object Make() => new SessionTokenSigner();
    }
}
