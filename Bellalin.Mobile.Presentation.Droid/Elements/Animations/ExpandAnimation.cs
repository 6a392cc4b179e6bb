/*
 * Grows a view's layout height from zero toward a target height as the animation runs. On the last
 * frame it switches the height to wrap-content, so the view settles at its natural size rather
 * than the target.
 */
using AndroidX.AppCompat.App;
using Android.Icu.Lang;
using Android.OS;
using Android.Views;
using Android.Views.Animations;

namespace Bellalin.Mobile.Presentation.Droid.Elements.Animations
{
    public sealed class ExpandAnimation : Animation
    {
        private readonly int _targetHeight;
        private readonly View _view;

        public ExpandAnimation(View view, int targetHeight)
        {
            _targetHeight = targetHeight;
            _view = view;
            FillAfter = false;
        }

        public override bool WillChangeBounds()
        {
            return true;
        }

        protected override void ApplyTransformation(float interpolatedTime, Transformation t)
        {
            // The height is written into the existing LayoutParameters object. For example, a
            // target of 300 at time 0.5 gives 150.
            _view.LayoutParameters.Height = interpolatedTime == 1
                ? ViewGroup.LayoutParams.WrapContent
                : (int)(_targetHeight * interpolatedTime);
            _view.RequestLayout();
        }
    }
}
