/*
 * A single call-to-action row that shows a title and a value. When a command is present, it also
 * shows a chevron and makes a tap area that runs the command. SetUp may be called many times on
 * the same view, and each call resets the clickability, the chevron and the handler from the new
 * view model.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Elements.Cards;
using Bellalin.Mobile.Presentation.Elements.Cards;
using AndroidX.ConstraintLayout.Widget;

namespace Bellalin.Mobile.Presentation.Droid.Elements.Cards
{
    [Register("Bellalin.Mobile.Presentation.Droid.Elements.Cards.ElementCardFinancialCallToActionView")]
    public class ElementCardFinancialCallToActionView : ConstraintLayout
    {
        /// <summary>
        /// Holds the command that the click handler runs. Each SetUp replaces it or clears it to
        /// null.
        /// </summary>
        private IAsyncCommand _onClickCommand;
        private readonly ConstraintLayout _containerClickableArea;
        private readonly TextView _labelTitle;
        private readonly TextView _labelValue;
        private readonly ImageView _imageChevron;

        public ElementCardFinancialCallToActionView(Context context)
            : this(context, null)
        {
        }

        public ElementCardFinancialCallToActionView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }
        
        public ElementCardFinancialCallToActionView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Inflate(Context, Resource.Layout.element_card_financial_call_to_action_view, this);

            _containerClickableArea = FindViewById<ConstraintLayout>(Resource.Id.ContainerClickableArea);
            _labelTitle = FindViewById<TextView>(Resource.Id.LabelTitle);
            _labelValue = FindViewById<TextView>(Resource.Id.LabelValue);
            _imageChevron = FindViewById<ImageView>(Resource.Id.ImageIndicator);
        }
        
        public void SetUp(ElementCardFinancialCallToActionViewModel viewModel)
        {
            // Without a command, the chevron is hidden and the row is made unclickable with no
            // handler attached, so a reused view does not keep a previous row's behaviour.
            if (viewModel.Command != null)
            {
                _onClickCommand = viewModel.Command;
                _imageChevron.Visibility = ViewStates.Visible;
                _containerClickableArea.Clickable = true;
                // Removing the handler before adding it keeps exactly one subscription across
                // repeated SetUp calls. Without this, one tap would run the command once per
                // earlier SetUp.
                _containerClickableArea.Click -= ContainerClickableArea_OnClick;
                _containerClickableArea.Click += ContainerClickableArea_OnClick;
            }
            else
            {
                _containerClickableArea.Click -= ContainerClickableArea_OnClick;
                _onClickCommand = null;
                _imageChevron.Visibility = ViewStates.Gone;
                _containerClickableArea.Clickable = false;
            }

            _labelTitle.Text = viewModel.Title;
            _labelValue.Text = viewModel.Value;
        }

        private void ContainerClickableArea_OnClick(object sender, EventArgs e)
        {
            // The returned task is discarded, so the handler returns at once and nothing here
            // waits for the command or observes its exceptions.
            _ = _onClickCommand.ExecuteAsync(null).ConfigureAwait(false);
        }
    }
}
