/*
 * Drives one colour transition of the snapshot screen. On each animation frame it blends an old
 * and a new frame colour and an old and a new background colour. It then paints the frame colour
 * onto the status bar, action bar and frame views, and the background colour onto the background
 * views and a fading gradient. SnapshotChildView builds one listener per transition, passing the
 * colours it last applied and the new scheme's colours.
 */
using System.Collections;
using System.Collections.Generic;
using Android.Animation;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Core.Graphics;
using Java.Lang;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension.Snapshot
{
    public class SnapshotColorAnimatorUpdateListener : global::Java.Lang.Object, ValueAnimator.IAnimatorUpdateListener
    {
        private readonly IList<View> _backgroundViews;
        private readonly IList<View> _frameViews;
        private readonly View _gradientView;
        private readonly ActionBar _actionBar;
        private readonly Window _window;
        private readonly Color _oldBackgroundColor;
        private readonly Color _backgroundColor;
        private readonly Color _oldFrameColor;
        private readonly Color _frameColor;

        public SnapshotColorAnimatorUpdateListener(IList<View> backgroundViews, IList<View> frameViews, View gradientView, 
            ActionBar actionBar, Window window, Color oldBackgroundColor, Color backgroundColor, Color oldFrameColor, 
            Color frameColor)
        {
            _backgroundViews = backgroundViews;
            _frameViews = frameViews;
            _gradientView = gradientView;
            _actionBar = actionBar;
            _window = window;
            _oldBackgroundColor = oldBackgroundColor;
            _backgroundColor = backgroundColor;
            _oldFrameColor = oldFrameColor;
            _frameColor = frameColor;
        }

        /// <summary>
        /// AnimatedFraction has the animator's interpolator applied, so the blend follows the
        /// animator's timing curve rather than raw elapsed time.
        /// </summary>
        public void OnAnimationUpdate(ValueAnimator animation)
        {
            if (animation != null)
            {
                var time = animation.AnimatedFraction;
                // Despite their names, these hold the blended colours for the current frame, not
                // the starting colours.
                var oldFrameColor = BlendColors(_oldFrameColor, _frameColor, time);
                var oldBackgroundColor = BlendColors(_oldBackgroundColor, _backgroundColor, time);
                
                _window.SetStatusBarColor(oldFrameColor);
                _actionBar.SetBackgroundDrawable(new ColorDrawable(oldFrameColor));

                foreach (var frameView in _frameViews)
                {
                    frameView.SetBackgroundColor(oldFrameColor);
                }

                foreach (var backgroundView in _backgroundViews)
                {
                    backgroundView.SetBackgroundColor(oldBackgroundColor);
                }
                
                // A new gradient is built on every frame so that its solid end tracks the blended
                // background colour.
                var gradient = new GradientDrawable(GradientDrawable.Orientation.TopBottom,
                    new int[] {ColorUtils.SetAlphaComponent(oldBackgroundColor, 0), oldBackgroundColor});
    
                _gradientView.Background = gradient;
            }
        }
        
        
        /// <summary>
        /// Blends each channel linearly and truncates to int; alpha is dropped, so the result is
        /// opaque. Example: a red channel going from 200 to 100 at ratio 0.25 gives 100 * 0.25 +
        /// 200 * 0.75 = 175.
        /// </summary>
        private static Color BlendColors(int from, int to, float ratio)
        {
            var inverseRatio = 1f - ratio;

            var r = ((Color.GetRedComponent(to) * ratio) + (Color.GetRedComponent(from) * inverseRatio));
            var g = ((Color.GetGreenComponent(to) * ratio) + (Color.GetGreenComponent(from) * inverseRatio));
            var b = ((Color.GetBlueComponent(to) * ratio) + (Color.GetBlueComponent(from) * inverseRatio));
            return Color.Rgb((int) r, (int) g, (int) b);
        }
    }
}
