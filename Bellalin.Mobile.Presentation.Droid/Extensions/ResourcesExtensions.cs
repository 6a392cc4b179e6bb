/*
 * Resolves drawables by resource name, picks the GetColor overload that fits the device's API
 * level, and converts dp values to pixels.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using AndroidX.Core.Content;

namespace Bellalin.Mobile.Presentation.Droid.Extensions
{
    public static class ResourcesExtensions
    {
        public static Drawable GetDrawableByName(this Resources resources, Context context, string drawableName)
        {
            int drawableId = resources.GetIdentifier(drawableName, "drawable", context.PackageName);
            // A name with no matching drawable gives id 0, which GetDrawable rejects with an
            // exception.
            Drawable drawable = ContextCompat.GetDrawable(context, drawableId);

            return drawable;
        }

        public static bool TryGetDrawableByName(this Resources resources, Context context, string drawableName, out Drawable drawable)
        {
            try
            {
                drawable = GetDrawableByName(resources, context, drawableName);
                return true;
            }
            catch (System.Exception)
            {
                drawable = null;
                return false;
            }
        }

        [System.Obsolete("Since our minimum API level is above 23, this is no longer relevant. Use GetColor(resourceId, theme) instead.")]
        public static Android.Graphics.Color GetCompatColor(this Resources resources, int resourceId, Resources.Theme theme = null) =>
            Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.M ? resources.GetColor(resourceId, theme) : resources.GetColor(resourceId);

        /// <summary>
        /// dp is multiplied by the display density and truncated by the cast, so 3 dp at density
        /// 1.5 is 4.5 and becomes 4 px.
        /// </summary>
        public static int ConvertDpToPx(this Resources resources, int dp) => (int)Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, dp, resources.DisplayMetrics);
    }
}
