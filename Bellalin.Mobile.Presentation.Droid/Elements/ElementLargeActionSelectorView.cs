/*
 * Shows a card with a banner image, a logo over it, a title and a description, and runs the view
 * model's command with its data context when tapped. The constructor inflates the layout and
 * caches each child. SetUp keeps the view model, fills the children and hooks up the click
 * handler, while SetMargins spaces the card itself. The click handler reads the stored view
 * model's command and data context at tap time, so a later SetUp sends taps to the new model.
 */
using Android.Content;
using Android.Content.Res;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using EventArgs = System.EventArgs;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementLargeActionSelectorView : FrameLayout
    {
        private readonly ConstraintLayout _containerLayout;
        private readonly ImageView _imageBanner;
        private readonly ImageView _imageBannerLogo;
        private readonly TextView _labelTitle;
        private readonly TextView _labelDescription;
        private readonly CardView _cardViewLargeAction;
        /// <summary>
        /// Set by SetUp and read on every click; it stays null until SetUp runs.
        /// </summary>
        private ElementLargeActionSelectorViewModel _viewModel;

        public ElementLargeActionSelectorView(Context context) : this(context, null)
        {
        }

        public ElementLargeActionSelectorView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementLargeActionSelectorView(Context context, IAttributeSet attrs, int defStyle) : base(context,
            attrs, defStyle)
        {
            Inflate(context, Resource.Layout.element_large_action_selector_view, this);

            _cardViewLargeAction = FindViewById<CardView>(Resource.Id.CardViewLargeActionSelector);
            _containerLayout = FindViewById<ConstraintLayout>(Resource.Id.ContainerLayout);
            _imageBanner = FindViewById<ImageView>(Resource.Id.ImageBanner);
            _imageBannerLogo = FindViewById<ImageView>(Resource.Id.ImageBannerLogo);
            _labelTitle = FindViewById<TextView>(Resource.Id.LabelTitle);
            _labelDescription = FindViewById<TextView>(Resource.Id.LabelDescription);
        }

        public void SetUp(ElementLargeActionSelectorViewModel viewModel)
        {
            _viewModel = viewModel;

            _imageBanner.LoadImageData(_viewModel.BackgroundImageData, Context);
            _imageBannerLogo.LoadImageData(_viewModel.LogoImageData, Context);
            _labelTitle.Text = _viewModel.Title;
            _labelDescription.Text = _viewModel.Description;

            // Removing before adding leaves exactly one subscription however many times SetUp is
            // called, so one tap runs the command once.
            _containerLayout.Click -= ContainerLayout_OnClick;
            _containerLayout.Click += ContainerLayout_OnClick;
        }

        public void SetMargins(ElementMargins margins)
        {
            // Margins go on the card, not on the inner container that takes the clicks.
            if (_cardViewLargeAction.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                _cardViewLargeAction.LayoutParameters = layoutParams;
            }
        }

        private void ContainerLayout_OnClick(object sender, EventArgs e)
        {
            // The handler is only attached inside SetUp after the view model is stored, so the
            // view model is set here. The command is started without being awaited.
            _viewModel.Command?.ExecuteAsync(_viewModel.DataContext).ConfigureAwait(false);
        }
    }
}
