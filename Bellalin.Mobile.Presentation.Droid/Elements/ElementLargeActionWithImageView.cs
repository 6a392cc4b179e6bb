/*
 * Shows a card with an icon, a title and a detail text, coloured light or dark by a style setting,
 * and runs the view model's resetting command when tapped. The constructor inflates the layout and
 * caches its children. SetUp stores the view model, fills the texts and image, applies the style,
 * and wires the click only if a command exists. ApplyStyle uses ParseColor to turn colour
 * resources into colours, and SetMargins spaces the card. The click handler reads the stored view
 * model, so it uses the model from the latest SetUp.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using EventArgs = System.EventArgs;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementLargeActionWithImageView : FrameLayout
    {
        private readonly ConstraintLayout _containerLayout;
        private readonly TextView _labelLargeActionTitle;
        private readonly TextView _labelLargeActionDescription;
        private readonly ImageView _imageLargeActionIcon;
        private readonly CardView _cardViewLargeAction;
        /// <summary>
        /// Holds the model from the last SetUp, and the click handler reads its command and data
        /// context from here.
        /// </summary>
        private ElementLargeActionWithImageViewModel _viewModel;

        public ElementLargeActionWithImageView(Context context) : this(context, null)
        {
        }

        public ElementLargeActionWithImageView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementLargeActionWithImageView(Context context, IAttributeSet attrs, int defStyle) : base(context,
            attrs, defStyle)
        {
            Inflate(context, Resource.Layout.element_large_action_with_image_view, this);

            _cardViewLargeAction = FindViewById<CardView>(Resource.Id.CardLargeActionWithImage);
            _containerLayout = FindViewById<ConstraintLayout>(Resource.Id.ContainerLargeActionWithImage);
            _imageLargeActionIcon = FindViewById<ImageView>(Resource.Id.ImageLargeActionWithImageIcon);
            _labelLargeActionTitle = FindViewById<TextView>(Resource.Id.LabelLargeActionWithImageTitle);
            _labelLargeActionDescription = FindViewById<TextView>(Resource.Id.LabelLargeActionWithImageDescription);
        }

        public void SetUp(ElementLargeActionWithImageViewModel viewModel)
        {
            _viewModel = viewModel;

            _imageLargeActionIcon.LoadImageData(_viewModel.ImageData, Context);
            _labelLargeActionTitle.Text = _viewModel.Title;
            _labelLargeActionDescription.Text = _viewModel.Detail;
            ApplyStyle(_viewModel.Style);

            // The handler is always removed first. A model without a command then leaves the card
            // with no click handler, even if an earlier model had one, and a model with a command
            // ends up with exactly one subscription.
            _containerLayout.Click -= ContainerLayout_OnClick;
            if (_viewModel.ResettingAsyncCommand != null)
            {
                _containerLayout.Click += ContainerLayout_OnClick;
            }
        }

        public void SetMargins(ElementMargins margins)
        {
            if (_cardViewLargeAction.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                _cardViewLargeAction.LayoutParameters = layoutParams;
            }
        }

        private void ApplyStyle(ElementLargeActionWithImageStyle style)
        {
            // Only Light and Dark change anything. Any other style value leaves the card colour
            // and text appearances as they were, whether set by the layout or by an earlier SetUp.
            switch (style)
            {
                case ElementLargeActionWithImageStyle.Light:
                    // Android.Resource.Color.White is the platform's white colour resource,
                    // resolved through ParseColor just like the app's own colours.
                    _cardViewLargeAction.SetCardBackgroundColor(ParseColor(Android.Resource.Color.White));
                    TextViewCompat.SetTextAppearance(_labelLargeActionTitle,
                        Resource.Style.Heading5Text_Bold_Secondary_Left);
                    TextViewCompat.SetTextAppearance(_labelLargeActionDescription,
                        Resource.Style.BodyText_Regular_Secondary_Left);
                    break;
                case ElementLargeActionWithImageStyle.Dark:
                    _cardViewLargeAction.SetCardBackgroundColor(ParseColor(Resource.Color.TealDark));
                    TextViewCompat.SetTextAppearance(_labelLargeActionTitle,
                        Resource.Style.Heading5Text_Bold_Inverted_Left);
                    TextViewCompat.SetTextAppearance(_labelLargeActionDescription,
                        Resource.Style.BodyText_Regular_Inverted_Left);
                    break;
            }
        }

        /// <summary>
        /// ContextCompat.GetColor resolves the resource id to a packed ARGB int for the current
        /// theme, and the Color struct then wraps that int.
        /// </summary>
        private Color ParseColor(int colourResource)
        {
            return new Color(ContextCompat.GetColor(Context, colourResource));
        }

        private void ContainerLayout_OnClick(object sender, EventArgs e)
        {
            // Runs with the stored data context as its parameter and is not awaited, so the tap
            // returns immediately.
            _viewModel.ResettingAsyncCommand?.ExecuteAsync(_viewModel.DataContext).ConfigureAwait(false);
        }
    }
}
