/*
 * Shows a score as a number inside a ring-shaped progress bar, tinted by status and optionally
 * filled with an animation. SetUp writes the label, recolours the indicator layer of the bar's
 * drawable, and then either sets the progress directly or starts a ValueAnimator. The animator
 * reports back through OnAnimationUpdate, because this view registers itself as the listener. The
 * animator counts in scaled units that the callback divides back down.
 */
using System;
using Android.Animation;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Bellalin.Mobile.Presentation.Elements;
using Object = Java.Lang.Object;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementRoundelView : FrameLayout, ValueAnimator.IAnimatorUpdateListener
    {
        /// <summary>
        /// Animated values run from 0 to the score times this factor and are divided by it on each
        /// update. For a score of 72, the animation runs from 0 to 72000, and a frame value of
        /// 36500 sets progress 36.
        /// </summary>
        private const int AnimationSmoothingCoefficient = 1000;
        
        private readonly TextView _labelElementRoundel;
        private readonly ProgressBar _progressElementRoundel;

        public ElementRoundelView(Context context) : this(context, null)
        {
        }

        public ElementRoundelView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementRoundelView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {
        }

        public ElementRoundelView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(context, Resource.Layout.element_roundel_view, this);
            _labelElementRoundel = FindViewById<TextView>(Resource.Id.LabelElementRoundel);
            _progressElementRoundel = FindViewById<ProgressBar>(Resource.Id.ProgressElementRoundel);
        }

        /// <summary>
        /// Integer division truncates, so the bar reaches the full score only on the final frame
        /// value.
        /// </summary>
        public void OnAnimationUpdate(ValueAnimator animation) => _progressElementRoundel.Progress = (int)animation.AnimatedValue / AnimationSmoothingCoefficient;

        public void SetUp(ElementRoundelViewModel viewModel)
        {
            _labelElementRoundel.Text = viewModel.Score.ToString();
            SetIndicatorColor(viewModel.Status);
            SetProgress(viewModel.Score, viewModel.ShouldAnimate);
        }

        private void SetIndicatorColor(ScoreStatus status)
        {
            // Any status other than Success, Warning or Error throws before the drawable is
            // touched.
            var colorResourceId = status switch
            {
                ScoreStatus.Success => Resource.Color.StatusSuccess,
                ScoreStatus.Warning => Resource.Color.StatusWarning,
                ScoreStatus.Error => Resource.Color.StatusError,
                _ => throw new ArgumentOutOfRangeException()
            };

            // Mutate gives this bar its own drawable state, so recolouring does not tint other
            // bars loaded from the same resource. The colour is applied only when the drawable is
            // a layer list whose indicator layer is a rotate drawable wrapping a gradient;
            // otherwise nothing changes.
            if (_progressElementRoundel.ProgressDrawable?.Mutate() is LayerDrawable layerDrawable &&
                layerDrawable.FindDrawableByLayerId(Resource.Id.LayerIndicatorElementRoundel) is RotateDrawable rotateDrawable &&
                rotateDrawable.Drawable is GradientDrawable gradientDrawable)
            {
                gradientDrawable.SetColor(AndroidX.Core.Content.ContextCompat.GetColorStateList(Context, colorResourceId));
            }
        }

        private void SetProgress(int progress, bool isAnimated)
        {
            if (isAnimated)
            {
                // The same timing value serves as both the duration and the start delay, so the
                // ring stays at its current progress for one duration before the fill starts.
                var duration = Context.Resources.GetInteger(Resource.Integer.TimingSlow);
                var valueAnimator = ValueAnimator.OfInt(0, progress * AnimationSmoothingCoefficient);
                
                valueAnimator.AddUpdateListener(this);
                valueAnimator.SetDuration(duration);
                valueAnimator.SetInterpolator(new AccelerateDecelerateInterpolator());
                valueAnimator.StartDelay = duration;
                valueAnimator.Start();
            }
            else
            {
                // Without animation, the score is written straight to the bar in one step.
                _progressElementRoundel.Progress = progress;
            }
        }
    }
}
