/*
 * Footer bar that shows a beneficiary allocation title and value beside an action element, with an
 * error row beneath that opens or closes through a height animation. The constructor inflates the
 * layout, caches its children, collapses the expanding area, sizes the shadow strip and applies
 * the default styling. ShowError and HideError each set the error text, move the expanding area's
 * height to 60 or 0 pixels, and then restyle the whole footer. They share the _animator field, so
 * a call made while an animation is running ends that animation instead of starting a second.
 * ManageBeneficiariesAnimationListener writes each animated value into the target view's layout
 * height.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Graphics;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using static Android.Widget.RelativeLayout;
using Color = Android.Graphics.Color;
using Double = System.Double;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/Theme.Secondary")]
    public class ManageBeneficiariesFooterView : AndroidX.ConstraintLayout.Widget.ConstraintLayout
    {
        /// <summary>
        /// Length of each height animation in milliseconds.
        /// </summary>
        private const long AnimationDuration = 600;
        /// <summary>
        /// Height of the shadow strip in pixels, since layout parameter heights are pixel values.
        /// </summary>
        private const int ShadowViewHeight = 10;

        /// <summary>
        /// Both colours are resolved once, from the application context, when the type is first
        /// used, and every instance shares them.
        /// </summary>
        private static Color _backgroundErrorColor =
            new Color(AndroidX.Core.Content.ContextCompat.GetColor(Android.App.Application.Context,
                Resource.Color.StatusErrorTint));

        private static Color _brandSecondaryColor =
            new Color(AndroidX.Core.Content.ContextCompat.GetColor(Android.App.Application.Context,
                Resource.Color.BrandSecondary));

        /// <summary>
        /// Holds the most recently started height animation and stays null until the first one.
        /// ShowError and HideError check IsRunning on it to decide whether to animate or jump.
        /// </summary>
        private ValueAnimator _animator;
        private readonly ElementActionView _elementActionView;
        private readonly View _expandingView;
        /// <summary>
        /// Open height of the error area in pixels, set to 60 in the constructor.
        /// </summary>
        private readonly int _expandingViewMaximumHeight;
        private readonly ImageView _imageErrorIcon;
        private readonly TextView _labelAllocationTitle;
        private readonly TextView _labelAllocationValue;
        private readonly TextView _labelErrorText;
        private readonly View _shadowView;

        public string PercentageText
        {
            get => _labelAllocationValue?.Text;
            set
            {
                // The new value is written only when the label already has non-null text;
                // otherwise the assignment has no effect.
                if (_labelAllocationValue.Text != null)
                {
                    _labelAllocationValue.Text = value;
                }
            }
        }

        /// <summary>
        /// Passes the view model to the embedded action element, and does nothing if that element
        /// was not found in the layout.
        /// </summary>
        public void SetUpAction(Bellalin.Mobile.Presentation.Elements.ElementActionViewModel actionViewModel)
        {
            _elementActionView?.SetUp(actionViewModel);
        }

        /// <summary>
        /// Chains to the three-argument constructor with a style attribute of 0.
        /// </summary>
        public ManageBeneficiariesFooterView(Context context, IAttributeSet attrs = null) : this(context, attrs, 0)
        {
        }

        public ManageBeneficiariesFooterView(Context context, IAttributeSet attrs = null, int defStyleAttr = 0) : base(
            context, attrs, defStyleAttr)
        {
            // Inflating into this view must come first, because every FindViewById below searches
            // the children that inflation adds.
            Inflate(context, Resource.Layout.manage_beneficiaries_footer_view, this);
            _imageErrorIcon = FindViewById<ImageView>(Resource.Id.ImageErrorIcon);
            _imageErrorIcon.SetImageResource(Resource.Drawable.icon_error);
            _labelAllocationTitle = FindViewById<TextView>(Resource.Id.LabelAllocationTitle);
            _labelAllocationTitle.Text = PensionStrings.BeneficiaryAllocation;
            _labelAllocationValue = FindViewById<TextView>(Resource.Id.LabelAllocationValue);
            _labelErrorText = FindViewById<TextView>(Resource.Id.LabelErrorText);

            _elementActionView = FindViewById<ElementActionView>(Resource.Id.ElementActionView);

            _expandingView = FindViewById<View>(Resource.Id.ExpandingView);
            _shadowView = FindViewById<View>(Resource.Id.ShadowView);
            _expandingViewMaximumHeight = 60;

            // Height is read before any layout pass, so it is 0 here and the error area starts
            // collapsed.
            UpdateViewHeight(_expandingView, Height);
            UpdateViewHeight(_shadowView, ShadowViewHeight);
            // Starts in the non-error look: the error icon and text are invisible and the
            // background is the brand colour.
            StyleForDefaultState();
        }

        /// <summary>
        /// Example: on a collapsed footer the area animates from 0 to 60 pixels over 600 ms,
        /// slowing toward the end. If a hide animation is still running, it is ended and the height
        /// is set straight to 60 without a new animation.
        /// </summary>
        public void ShowError(string errorText)
        {
            _labelErrorText.Text = errorText;
            if (_animator != null && _animator.IsRunning)
            {
                // End jumps the running animator to its final value and stops it; the height is
                // then set directly to the open height.
                _animator.End();
                UpdateViewHeight(_expandingView, _expandingViewMaximumHeight);
            }
            else
            {
                SetHeightAnimation(_expandingView, _expandingView.Height, _expandingViewMaximumHeight);
            }

            StyleForErrorState();
        }

        /// <summary>
        /// Mirror of ShowError: clears the text and brings the error area to 0 pixels, animated
        /// unless an earlier animation is still running.
        /// </summary>
        public void HideError()
        {
            _labelErrorText.Text = string.Empty;

            if (_animator != null && _animator.IsRunning)
            {
                _animator.End();
                UpdateViewHeight(_expandingView, 0);
            }
            else
            {
                SetHeightAnimation(_expandingView, _expandingView.Height, 0);
            }

            StyleForDefaultState();
        }

        private void StyleForDefaultState()
        {
            // Uses Invisible, not Gone, so the icon and label keep their layout space while
            // hidden.
            _imageErrorIcon.Visibility = Android.Views.ViewStates.Invisible;
            _labelErrorText.Visibility = Android.Views.ViewStates.Invisible;

            _labelAllocationTitle.SetTextAppearance(Resource.Style.BodyText_Semibold_Inverted);
            _labelAllocationValue.SetTextAppearance(Resource.Style.BodyText_Semibold_Inverted);

            SetBackgroundColor(_brandSecondaryColor);

            // The shadow gradient runs from a fully transparent copy of the background colour at
            // the bottom to white at the top, so it matches whichever background the state sets.
            var colors = new[]
            {ColorUtils.SetAlphaComponent(_brandSecondaryColor, 0), (int)Color.White};
            var gd = new Android.Graphics.Drawables.GradientDrawable(
                Android.Graphics.Drawables.GradientDrawable.Orientation.BottomTop, colors);
            _shadowView.SetBackgroundDrawable(gd);
        }

        private void StyleForErrorState()
        {
            _imageErrorIcon.Visibility = Android.Views.ViewStates.Visible;
            _labelErrorText.Visibility = Android.Views.ViewStates.Visible;

            _labelErrorText.SetTextAppearance(Resource.Style.BodySmallText_Regular_BrandError);
            _labelAllocationTitle.SetTextAppearance(Resource.Style.BodyText_Regular_Standard);
            _labelAllocationValue.SetTextAppearance(Resource.Style.BodySmallText_Regular_BrandError);

            SetBackgroundColor(_backgroundErrorColor);

            var colors = new[]
            {ColorUtils.SetAlphaComponent(_backgroundErrorColor, 0), (int)Color.White};
            var gd = new Android.Graphics.Drawables.GradientDrawable(
                Android.Graphics.Drawables.GradientDrawable.Orientation.BottomTop, colors);
            _shadowView.SetBackgroundDrawable(gd);
        }

        /// <summary>
        /// Each call builds a new animator from startingValue to endValue on a decelerating curve
        /// and replaces the field. The update listener resizes viewToAnimate on every frame.
        /// </summary>
        private void SetHeightAnimation(View viewToAnimate, int startingValue, int endValue)
        {
            _animator = ValueAnimator.OfInt(startingValue, endValue);
            _animator.SetDuration(AnimationDuration);
            _animator.SetInterpolator(new DecelerateInterpolator());
            _animator.AddUpdateListener(new ManageBeneficiariesAnimationListener(viewToAnimate));

            _animator.Start();
            _animator.AnimationEnd += Animator_AnimationEnd;
        }

        /// <summary>
        /// Runs when an animation finishes or is ended. It removes the update listener and this
        /// handler from the animator that raised the event, so a finished animator no longer
        /// resizes the view. The _animator field still holds that animator, but IsRunning is then
        /// false, so the next ShowError or HideError animates again.
        /// </summary>
        void Animator_AnimationEnd(object sender, System.EventArgs e)
        {
            var animator = sender as Animator;
            animator.RemoveAllListeners();
            animator.AnimationEnd -= Animator_AnimationEnd;
            animator = null;
        }

        /// <summary>
        /// Reassigning LayoutParameters after changing the height makes the view request a new
        /// layout. The cast throws if the view's parameters are not of the nested LayoutParams
        /// type.
        /// </summary>
        private void UpdateViewHeight(View view, int height)
        {
            var layoutParams = (LayoutParams)view.LayoutParameters;
            layoutParams.Height = height;
            view.LayoutParameters = layoutParams;
        }
    }

    /// <summary>
    /// Update listener bound to one view. It derives from Java.Lang.Object so the Android animator
    /// can call it.
    /// </summary>
    public class ManageBeneficiariesAnimationListener : Java.Lang.Object, ValueAnimator.IAnimatorUpdateListener
    {
        readonly View _viewToAnimate;

        public ManageBeneficiariesAnimationListener(View viewToAnimate)
        {
            _viewToAnimate = viewToAnimate;
        }
        public void OnAnimationUpdate(ValueAnimator animation)
        {
            var layoutParams = _viewToAnimate.LayoutParameters;
            // AnimatedValue is boxed, and the int cast holds because the animator is built with
            // OfInt.
            layoutParams.Height = (int)animation.AnimatedValue;
            _viewToAnimate.LayoutParameters = layoutParams;
        }
    }
}
