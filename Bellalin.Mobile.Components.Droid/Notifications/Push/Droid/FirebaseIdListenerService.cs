/*
 * Android service bound to Firebase instance-id events that runs push registration again whenever
 * the token is refreshed. OnCreate makes sure the app engine is loaded, so that OnTokenRefresh can
 * resolve IPushRegistrator from the container.
 */
using Android.App;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Mvx.Droid.Setup;
using Firebase.Iid;

namespace Bellalin.Mobile.Components.Notifications.Push.Droid
{
    [Service(Exported = false), IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class FirebaseIdListenerService : FirebaseInstanceIdService
    {
        public override void OnCreate()
        {
            base.OnCreate();
            AppEngineLoader.EnsureAppEngineIsAvailable();
        }

        public override void OnTokenRefresh()
        {
            var pushRegistrator = AppContainerProxy.Instance.GetInstance<IPushRegistrator>();
            pushRegistrator.RegisterForPushMessaging();
        }
    }
}
