/*
 * Renders a card with an optional icon, a title, a description, optional extra info and an
 * optional chevron, coloured by one of four styles. The constructors chain into the three-argument
 * one, which inflates the layout and caches all child views in readonly fields. SetUp copies the
 * view model's text and visibility flags onto those views, applies the style, and attaches the
 * click handler only when the model has at least one command. A tap then runs Command if it is
 * set, or ResettingAsyncCommand if it is not, passing DataContext either way.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using AndroidX.CardView.Widget;
using AndroidX.ConstraintLayout.Widget;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementLargeActionView : FrameLayout
    {
        private ElementLargeActionViewModel _viewModel;
        private readonly CardView _cardViewLargeAction;
        private readonly ConstraintLayout _containerLayout;
        private readonly TextView _labelLargeActionTitle;
        private readonly TextView _labelLargeActionDescription;
        private readonly TextView _labelLargeActionAdditionalInfo;
        private readonly ImageView _imageLargeActionIcon;
        private readonly ImageView _imageLargeActionChevron;

        public ElementLargeActionView(Context context) 
            : this(context, null)
        {
        }

        public ElementLargeActionView(Context context, IAttributeSet attrs) 
            : this(context, attrs, 0)
        {
        }

        public ElementLargeActionView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Inflate(context, Resource.Layout.element_large_action_view, this);
            _cardViewLargeAction = FindViewById<CardView>(Resource.Id.CardLargeAction);
            _containerLayout = FindViewById<ConstraintLayout>(Resource.Id.ContainerLargeAction);
            _imageLargeActionIcon = FindViewById<ImageView>(Resource.Id.ImageLargeActionIcon);
            _labelLargeActionTitle = FindViewById<TextView>(Resource.Id.LabelLargeActionTitle);
            _labelLargeActionDescription = FindViewById<TextView>(Resource.Id.LabelLargeActionDescription);
            _labelLargeActionAdditionalInfo = FindViewById<TextView>(Resource.Id.LabelLargeActionAdditionalInfo);
            _imageLargeActionChevron = FindViewById<ImageView>(Resource.Id.ImageLargeActionChevron);
        }

        public void SetUp(ElementLargeActionViewModel viewModel)
        {
            _viewModel = viewModel;
            // With no image data the icon is removed from layout (Gone), not just hidden, so the
            // text moves into its space.
            if(_viewModel.ImageData != null)
            {
                _imageLargeActionIcon.LoadImageData(_viewModel.ImageData, Context);
                _imageLargeActionIcon.Visibility = ViewStates.Visible;
            }
            else
            {
                _imageLargeActionIcon.Visibility = ViewStates.Gone;
            }

            // The extra-info label takes no space unless IsNotNullOrEmpty reports true for
            // AdditionalInfo.
            _labelLargeActionAdditionalInfo.Visibility = _viewModel.AdditionalInfo.IsNotNullOrEmpty() ? ViewStates.Visible : ViewStates.Gone;

            _labelLargeActionTitle.Text = _viewModel.Title;
            _labelLargeActionDescription.Text = _viewModel.Detail;
            _labelLargeActionAdditionalInfo.Text = _viewModel.AdditionalInfo;

            ApplyStyle(_viewModel.Style);

            // Removing before adding means repeated SetUp calls never stack handlers. A handler
            // attached by an earlier binding stays when a later model has no commands; it then
            // does nothing, because both command references are null.
            if (_viewModel.Command != null || _viewModel.ResettingAsyncCommand != null)
            {
                _containerLayout.Click -= ContainerLayout_OnClick;
                _containerLayout.Click += ContainerLayout_OnClick;
            }

            _imageLargeActionChevron.Visibility = _viewModel.ShowIcon ? ViewStates.Visible : ViewStates.Gone;
        }

        public void SetMargins(ElementMargins margins)
        {
            // The card's parameters get the margins only when they are MarginLayoutParams;
            // otherwise the call leaves them unchanged.
            if (_cardViewLargeAction.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                _cardViewLargeAction.LayoutParameters = layoutParams;
            }
        }

        private void ApplyStyle(ElementLargeActionStyle style)
        {
            // Only these four styles change anything; any other value leaves the previous text
            // appearances and card colour in place. The three dark styles share the inverted text
            // appearances and differ only in card colour.
            switch (style)
            {
                case ElementLargeActionStyle.White:
                    TextViewCompat.SetTextAppearance(_labelLargeActionTitle, Resource.Style.Heading5Text_Bold_Secondary_Left);
                    TextViewCompat.SetTextAppearance(_labelLargeActionDescription, Resource.Style.BodyText_Regular_Secondary_Left);
                    TextViewCompat.SetTextAppearance(_labelLargeActionAdditionalInfo, Resource.Style.BodySmallText_Bold_Secondary_Left);
                    // This one uses the framework's white colour resource instead of an app
                    // colour.
                    _cardViewLargeAction.SetCardBackgroundColor(ParseColor(Android.Resource.Color.White));
                    break;
                case ElementLargeActionStyle.DarkGreen:
                    TextViewCompat.SetTextAppearance(_labelLargeActionTitle, Resource.Style.Heading5Text_Bold_Inverted_Left);
                    TextViewCompat.SetTextAppearance(_labelLargeActionDescription, Resource.Style.BodyText_Regular_Inverted_Left);
                    TextViewCompat.SetTextAppearance(_labelLargeActionAdditionalInfo, Resource.Style.BodySmallText_Bold_Inverted_Left);
                    _cardViewLargeAction.SetCardBackgroundColor(ParseColor(Resource.Color.BrandTertiary));
                    break;
                case ElementLargeActionStyle.LightGreen:
                    TextViewCompat.SetTextAppearance(_labelLargeActionTitle, Resource.Style.Heading5Text_Bold_Inverted_Left);
                    TextViewCompat.SetTextAppearance(_labelLargeActionDescription, Resource.Style.BodyText_Regular_Inverted_Left);
                    TextViewCompat.SetTextAppearance(_labelLargeActionAdditionalInfo, Resource.Style.BodySmallText_Bold_Inverted_Left);
                    _cardViewLargeAction.SetCardBackgroundColor(ParseColor(Resource.Color.Secondary700));
                    break;
                case ElementLargeActionStyle.LightBlue:
                    TextViewCompat.SetTextAppearance(_labelLargeActionTitle, Resource.Style.Heading5Text_Bold_Inverted_Left);
                    TextViewCompat.SetTextAppearance(_labelLargeActionDescription, Resource.Style.BodyText_Regular_Inverted_Left);
                    TextViewCompat.SetTextAppearance(_labelLargeActionAdditionalInfo, Resource.Style.BodySmallText_Bold_Inverted_Left);
                    _cardViewLargeAction.SetCardBackgroundColor(ParseColor(Resource.Color.TealMain));
                    break;
            }
        }

        /// <summary>
        /// ContextCompat.GetColor resolves the colour resource id to an ARGB integer for this
        /// view's context, and the Color struct wraps that integer.
        /// </summary>
        private Color ParseColor(int colourResource) =>
            new Color(ContextCompat.GetColor(Context, colourResource));

        private void ContainerLayout_OnClick(object sender, EventArgs e)
        {
            // Command takes precedence, and ResettingAsyncCommand is used only when Command is
            // null.
            if (_viewModel.Command != null)
            {
                // The returned task is not awaited, so the click handler returns at once and
                // nothing here observes the task's result or exceptions.
                _viewModel.Command.ExecuteAsync(_viewModel.DataContext).ConfigureAwait(false);
            }
            else
            {
                _viewModel.ResettingAsyncCommand?.ExecuteAsync(
                    _viewModel.DataContext).ConfigureAwait(false);
            }
        }
    }
}
