/*
 * Shows a banner with an optional icon, text, an optional leading button and a trailing button,
 * all filled from one view model in SetUp. SetUp sets the starting visibility directly and
 * subscribes to the view model's VisibilityChanged event. Later changes from that event go through
 * ShowBanner or HideBanner, which animate the container's height. SetUp can be called again with a
 * new view model. It first detaches from the old one, and every handler is removed before it is
 * added, so no handler ends up attached twice.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Droid.Elements.Animations;
using Bellalin.Mobile.Presentation.Droid.Elements.Details;
using Bellalin.Mobile.Presentation.Droid.Icon;
using Bellalin.Mobile.Presentation.Elements;
using Google.Android.Material.Button;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementBannerView : FrameLayout
    {
        /// <summary>
        /// Only this inner container is shown, hidden and animated; the FrameLayout itself keeps
        /// its own visibility.
        /// </summary>
        private readonly ConstraintLayout _layoutContainer;
        private readonly ImageView _imageIcon;
        private readonly TextView _labelBannerText;
        private readonly MaterialButton _buttonLeadingAction;
        private readonly MaterialButton _buttonTrailingAction;

        /// <summary>
        /// Holds the view model from the latest SetUp, so the click handlers and the unsubscribe
        /// step act on the current model.
        /// </summary>
        private ElementBannerViewModel _viewModel;

        public ElementBannerView(Context context, IAttributeSet attrs = null) : this(context, attrs, 0, 0)
        {
        }

        public ElementBannerView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes = 0) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Fills this frame with the banner layout, so the FindViewById lookups below work from
            // the moment the view is constructed.
            Inflate(Context, Resource.Layout.element_banner_view, this);
            _layoutContainer = FindViewById<ConstraintLayout>(Resource.Id.ContainerView);
            _imageIcon = FindViewById<ImageView>(Resource.Id.ImageBannerIcon);
            _labelBannerText = FindViewById<TextView>(Resource.Id.LabelBannerText);
            _buttonLeadingAction = FindViewById<MaterialButton>(Resource.Id.ButtonLeadingAction);
            _buttonTrailingAction = FindViewById<MaterialButton>(Resource.Id.ButtonTrailingAction);
        }

        public void SetUp(ElementBannerViewModel viewModel)
        {
            // The old model may outlive this view's use of it, so it is detached first; otherwise
            // its visibility events would keep animating this banner.
            if (_viewModel is not null)
            {
                _viewModel.VisibilityChanged -= OnVisibilityChanged;
            }

            _viewModel = viewModel;
            // The first state is applied with no animation; only later VisibilityChanged events
            // animate.
            _layoutContainer.Visibility = viewModel.Visible ? ViewStates.Visible : ViewStates.Gone;
            _labelBannerText.Text = viewModel.Text;
            if (viewModel.ImageData is not null)
            {
                _imageIcon.LoadImageData(viewModel.ImageData, Context);
                _imageIcon.Visibility = ViewStates.Visible;
            }
            else
            {
                _imageIcon.Visibility = ViewStates.Gone;
            }

            // LeadingAction pairs a label (Item1) with a command (Item2); the button is shown only
            // when the command exists, whatever the label is.
            if (viewModel.LeadingAction?.Item2 is not null)
            {
                _buttonLeadingAction.Text = viewModel.LeadingAction.Item1;
                _buttonLeadingAction.Visibility = ViewStates.Visible;
                // Removing before adding keeps exactly one subscription when SetUp runs several
                // times on a reused view.
                _buttonLeadingAction.Click -= OnLeadingActionClick;
                _buttonLeadingAction.Click += OnLeadingActionClick;
            }
            else
            {
                _buttonLeadingAction.Visibility = ViewStates.Gone;
            }

            // Unlike the leading action, the trailing button is always set and never hidden here.
            _buttonTrailingAction.Text = viewModel.TrailingAction.Item1;
            _buttonTrailingAction.Click -= OnTrailingActionClick;
            _buttonTrailingAction.Click += OnTrailingActionClick;

            viewModel.VisibilityChanged -= OnVisibilityChanged;
            viewModel.VisibilityChanged += OnVisibilityChanged;
        }

        /// <summary>
        /// The task from ExecuteAsync is not awaited, so the click returns at once.
        /// </summary>
        private void OnTrailingActionClick(object sender, EventArgs e) => _viewModel.TrailingAction.Item2.ExecuteAsync().ConfigureAwait(false);

        private void OnLeadingActionClick(object sender, EventArgs e) => _viewModel.LeadingAction.Item2.ExecuteAsync().ConfigureAwait(false);

        private void OnVisibilityChanged(object sender, bool visible)
        {
            if (visible)
            {
                ShowBanner();
            }
            else
            {
                HideBanner();
            }
        }

        /// <summary>
        /// Measures the container at the parent's current width with unbounded height, which gives
        /// its natural height while it is still Gone. That height is the animation target. The
        /// duration is 1 ms per dp of height, so 120 px at density 2 gives 60 ms.
        /// </summary>
        private void ShowBanner()
        {
            var widthSpec = MeasureSpec.MakeMeasureSpec((_layoutContainer.Parent as View).Width, MeasureSpecMode.Exactly);
            var heightSpec = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            _layoutContainer.Measure(widthSpec, heightSpec);
            var totalHeight = _layoutContainer.MeasuredHeight;
            // Made visible before the animation starts so the expanding height can be drawn.
            _layoutContainer.Visibility = ViewStates.Visible;
            var expandAnimation = new ExpandAnimation(_layoutContainer, totalHeight);
            _layoutContainer.Animation = expandAnimation;
            expandAnimation.Duration = (long)(totalHeight / _layoutContainer.Context.Resources.DisplayMetrics.Density);
            _layoutContainer.StartAnimation(expandAnimation);
        }

        private void HideBanner()
        {
            // Reuses the height from the container's last measure pass, so the collapse starts
            // from the size the banner currently has.
            var totalHeight = _layoutContainer.MeasuredHeight;
            var collapseAnimation = new CollapseAnimation(_layoutContainer, totalHeight);
            collapseAnimation.Duration = (long)(totalHeight / _layoutContainer.Context.Resources.DisplayMetrics.Density);
            _layoutContainer.StartAnimation(collapseAnimation);
        }
    }
}
