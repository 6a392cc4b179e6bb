using Android.App;
using MvvmCross.Platforms.Android;

namespace Bellalin.Mobile.Application.Support.Droid
{
    /// <summary>
    /// Finds the activity the user sees, as MvvmCross tracks it.
    /// </summary>
    public static class ActivityFinder
    {
        /// <summary>
        /// Null before MvvmCross has started or while no activity is alive.
        /// </summary>
        public static Activity CurrentTopActivity() =>
            MvvmCross.Mvx.IoCProvider != null && MvvmCross.Mvx.IoCProvider.TryResolve(out IMvxAndroidCurrentTopActivity topActivity)
                ? topActivity.Activity
                : null;
    }
}
