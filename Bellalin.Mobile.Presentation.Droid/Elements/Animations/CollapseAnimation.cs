/*
 * Shrinks a view's layout height in step with the animation's progress, from the given starting
 * height to zero. On the final frame it sets the view to Gone, and FillAfter keeps that end state
 * applied after the animation ends.
 */
using AndroidX.AppCompat.App;
using Android.Icu.Lang;
using Android.OS;
using Android.Views.Animations;

namespace Bellalin.Mobile.Presentation.Droid.Elements.Animations
{
    public sealed class CollapseAnimation : Animation
    {
        private readonly int _initialHeight;
        private readonly Android.Views.View _view;

        public CollapseAnimation(Android.Views.View view, int initialHeight)
        {
            _view = view;
            _initialHeight = initialHeight;

            FillAfter = true;
        }

        public override bool WillChangeBounds()
        {
            return true;
        }

        protected override void ApplyTransformation(float interpolatedTime, Transformation t)
        {
            if (interpolatedTime == 1)
            {
                _view.Visibility = Android.Views.ViewStates.Gone;
            }
            else
            {
                var lp = _view.LayoutParameters;
                // With initialHeight 200 at interpolatedTime 0.25, the height becomes 200 - 50 =
                // 150.
                lp.Height = _initialHeight - (int)(_initialHeight * interpolatedTime);
                _view.LayoutParameters = lp;
                _view.RequestLayout();
            }
        }
    }
}
