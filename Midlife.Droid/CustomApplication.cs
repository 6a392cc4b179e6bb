/*
 * Boots the MvvmCross app through its generic base class, keeps a static reference to the running
 * application, and starts Xamarin.Essentials with it on startup.
 */
using Android.App;
using MvvmCross.Platforms.Android.Views;
using Xamarin.Essentials;

namespace Midlife.Droid
{
    [Application]
    public class CustomApplication : MvxAndroidApplication<Setup<Core.App>, Core.App>
    {
        private static Application _application;
        public static Application Application => _application;

        public CustomApplication(System.IntPtr handle, Android.Runtime.JniHandleOwnership ownerShip) : base(handle, ownerShip)
        {
            // Set here so the static Application property is filled before OnCreate hands it to
            // Platform.Init.
            _application = this;
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // Runs after base.OnCreate, once MvvmCross startup has been triggered.
            Platform.Init(_application);
        }
    }
}
