/*
 * One expandable row of a notification panel: a title, a description that expands or collapses
 * with an animation, and an arrow that rotates as it toggles. Tapping the arrow flips the view
 * model's visibility and raises the view model's OnClick with the row's index. The view model's
 * OnToggleVisibility event then drives the animation, so the view animates only in response to the
 * view model's state change.
 */
using Android.Animation;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using AndroidX.Core.Content;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Elements.Animations;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Notification;
using Java.Interop;
using MvvmCross.Commands;
using Android.Views.Animations;
using Android.Widget;
using Debug = System.Diagnostics.Debug;
using LinearLayout = Android.Widget.LinearLayout;
using View = Android.Views.View;

namespace Bellalin.Mobile.Presentation.Droid.Elements.Notification
{
    public class NotificationPanelExpandableView : LinearLayout
    {
        private NotficationPanelExpandableViewModel _viewModel;
        /// <summary>
        /// Shared by the expand, collapse and arrow rotation animations, in milliseconds.
        /// </summary>
        private const int AnimationDuration = 300;
        private const float RotationAmount = 180f;
        
        private readonly TextView _labelAccordionExpandableTitle;
        private readonly TextView _labelAccordionExpandableDescription;

        private readonly ImageView _iconAccordionExpandable;
        public NotificationPanelExpandableView(Context context) : this(context, null)
        {
        }

        public NotificationPanelExpandableView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public NotificationPanelExpandableView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            // Inflates the row layout into this view before looking up its children.
            Inflate(context, Resource.Layout.accordion_expandable_view, this);
            _labelAccordionExpandableTitle = FindViewById<TextView>(Resource.Id.LabelAccordionExpandableTitle);
            _labelAccordionExpandableDescription = FindViewById<TextView>(Resource.Id.LabelElementExpandableDescription);
            _iconAccordionExpandable = FindViewById<ImageView>(Resource.Id.IconAccordionExpandable);
        }

        public void SetUp(NotficationPanelExpandableViewModel viewModel, int index)
        {
            _viewModel = viewModel;
            // Each bind resets the arrow to its down-pointing image.
            _iconAccordionExpandable.SetImageResource(Resource.Drawable.arrow_down);
            // The index captured here is what the panel uses to find this row's view model in its
            // section list.
            _iconAccordionExpandable.Click += (sender, args) =>
            {
                _viewModel.SetVisibility(!_viewModel.IsVisible);
                _viewModel.OnClick?.Invoke(this, index);
            };

            // Unsubscribing first keeps a single handler when the same view model is bound again.
            _viewModel.OnToggleVisibility -= OnToggleVisibility;
            _viewModel.OnToggleVisibility += OnToggleVisibility;

            if (_viewModel.Title.IsNotNullOrEmpty())
            {
                _labelAccordionExpandableTitle.Text = viewModel.Title;
            }
            
            if (_viewModel.Description.IsNotNullOrEmpty())
            {
                _labelAccordionExpandableDescription.Text = _viewModel.Description;
            }
        }

        private void OnToggleVisibility(object sender, bool visible)
        {
            if (visible)
            {
                ShowBanner(_labelAccordionExpandableDescription);
            }
            else
            {
                HideBanner(_labelAccordionExpandableDescription);
            }
            // Opening rotates the arrow by +180 degrees and closing by -180, so an open-then-close
            // pair returns it to its starting angle.
            var radians = _viewModel.IsVisible ? RotationAmount : -RotationAmount;
            _iconAccordionExpandable?.Animate().RotationBy(radians).SetDuration(AnimationDuration)
                .SetInterpolator(new DecelerateInterpolator()).Start();
        }

        private void ShowBanner(Android.Views.View view)
        {
            // Measuring at the parent's exact width with unbounded height gives the description's
            // full wrapped height even while it is collapsed; that height is the target handed to
            // ExpandAnimation.
            var widthSpec = MeasureSpec.MakeMeasureSpec(((View)view.Parent).Width, MeasureSpecMode.Exactly);
            var heightSpec = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            view.Measure(widthSpec, heightSpec);
            var currentHeight = view.MeasuredHeight;
            view.Visibility = ViewStates.Visible;
            var expandAnimation = new ExpandAnimation(view, currentHeight);
            view.Animation = expandAnimation;
            expandAnimation.Duration = AnimationDuration;
            view.StartAnimation(expandAnimation);
        }

        private void HideBanner(View view)
        {
            // Collapses from the last measured height, taken when the description was expanded or
            // laid out.
            var height = view.MeasuredHeight; 
            var collapseAnimation = new CollapseAnimation(view, height);
            collapseAnimation.Duration = AnimationDuration;
            view.StartAnimation(collapseAnimation);
        }
    }
}
