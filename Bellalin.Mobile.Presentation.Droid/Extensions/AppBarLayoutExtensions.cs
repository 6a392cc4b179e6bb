/*
 * Clearing the outline provider removes the outline, so the app bar layout draws no elevation
 * shadow.
 */
using Google.Android.Material.AppBar;

using AView = Android.Views.View;

namespace Bellalin.Mobile.Presentation.Droid.Extensions
{
    public static class AppBarLayoutExtensions
    {
        public static void RemoveElevation(this AppBarLayout appBarLayout) => appBarLayout.OutlineProvider = null;
    }
}
