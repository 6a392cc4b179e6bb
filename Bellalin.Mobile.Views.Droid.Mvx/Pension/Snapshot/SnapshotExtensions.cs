/*
 * Two view helpers for the snapshot screens: one sizes a view to a fixed share of the display
 * height, and the other staggers a slide-in animation across a list of views.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Views.Animations;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension.Snapshot
{
    public static class SnapshotExtensions
    {
        private const float AnimationHeightScreenPercentage = 0.4f;
        private const int DelayBetweenViewTransitionMilliseconds = 150;

        /// <summary>
        /// Example: on a 2000-pixel-tall display the height becomes (int)(2000 * 0.4) = 800, with
        /// width matching the parent; the view must already have layout parameters.
        /// </summary>
        public static void SetGraphicSize(this View view, Activity activity)
        {
            var displayMetrics = new DisplayMetrics();
            activity.WindowManager.DefaultDisplay.GetMetrics(displayMetrics);
            var deviceHeight = displayMetrics.HeightPixels;
            
            var containerLayoutParams = view.LayoutParameters;

            var containerHeight = (int) (deviceHeight * (AnimationHeightScreenPercentage));
            containerLayoutParams.Height = containerHeight;
            containerLayoutParams.Width = ViewGroup.LayoutParams.MatchParent;
            view.LayoutParameters = containerLayoutParams;
        }

        /// <summary>
        /// Each view gets its own animation instance, so each can carry its own start offset: 0,
        /// 150, 300 ms and so on, in list order.
        /// </summary>
        public static void SlideInFromRight(this IList<View> views, Context context)
        {
            var startOffset = 0;

            foreach (var view in views)
            {
                var animation = AnimationUtils.LoadAnimation(context, Resource.Animation.slide_in_from_right);
                animation.StartOffset = startOffset;
                view.Animation = animation;
                startOffset += DelayBetweenViewTransitionMilliseconds;
            }
        }
    }
}
