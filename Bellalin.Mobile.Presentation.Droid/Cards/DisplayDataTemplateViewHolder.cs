/*
 * Fills in, through the BindNonGenericElements override, a third title/value row, a timeline
 * progress bar with start and end labels, and a text banner with an optional call-to-action
 * button. The constructor looks up each view once and saves the progress drawable and label
 * colours the layout started with, so that BindTimelineView can restore them. Because RecyclerView
 * reuses holders for different cards, each bind path either fills and shows its views or hides
 * them, so nothing from a previous card stays visible. The banner button's command is kept in a
 * field that its click handler reads.
 */
using System.Linq;
using Android.Graphics;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Google.Android.Material.Button;
using Android.Views;
using Bellalin.Mobile.Application.Support.Extensions;
using Object = System.Object;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class DisplayDataTemplateViewHolder : BaseCardDisplayDataTemplateViewHolder
    {
        /// <summary>
        /// Set on each bind that has a call to action and read on click, so the button runs the
        /// command of the card it was last bound to.
        /// </summary>
        private IAsyncCommand _callToActionBannerCommand;

        private readonly TextView _labelCardTitleItemThree;
        private readonly TextView _labelCardTitleValueThree;

        private readonly ProgressBar _progressBarCard;
        private readonly TextView _labelProgressStart;
        private readonly TextView _labelProgressEnd;
        private readonly Android.Graphics.Drawables.Drawable _defaultProgressDrawable;
        private readonly Android.Content.Res.ColorStateList _defaultProgressStartColors;
        private readonly Android.Content.Res.ColorStateList _defaultProgressEndColors;

        private readonly TextView _labelCardBanner;
        private readonly MaterialButton _buttonCardBanner;
        
        private View _view;

        public DisplayDataTemplateViewHolder(View view) : base(view)
        {
            _view = view;
            _labelCardTitleItemThree = view.FindViewById<TextView>(Resource.Id.LabelCardTitleItemThree);
            _labelCardTitleValueThree = view.FindViewById<TextView>(Resource.Id.LabelCardValueItemThree);
            
            _progressBarCard = view.FindViewById<ProgressBar>(Resource.Id.ProgressBarCard);
            _labelProgressStart = view.FindViewById<TextView>(Resource.Id.LabelProgressStart);
            _labelProgressEnd = view.FindViewById<TextView>(Resource.Id.LabelProgressEnd);
            // Captured before any bind changes them; once the dark style has replaced them, these
            // fields are the only record of the layout's own look.
            _defaultProgressDrawable = _progressBarCard.ProgressDrawable;
            _defaultProgressStartColors = _labelProgressStart.TextColors;
            _defaultProgressEndColors = _labelProgressEnd.TextColors;

            _labelCardBanner = view.FindViewById<TextView>(Resource.Id.LabelCardBanner);
            _buttonCardBanner = view.FindViewById<MaterialButton>(Resource.Id.ButtonCardBanner);
        }

        protected override void BindNonGenericElements(System.Collections.Generic.IList<ElementViewModel> elements)
        {
            // Only a card with exactly three title/value elements shows the third row, filled from
            // the last of them; any other count hides it.
            BindAdditionalTitleValueView(elements.OfType<ElementCardTitleValueViewModel>().ToList());

            // When no timeline element is found, the bar and both labels are hidden so that a
            // recycled holder does not keep the previous card's timeline.
            if (elements.TrySingle(out ElementViewModel viewModel, e => e is ElementTimelineViewModel))
            {
                BindTimelineView((ElementTimelineViewModel) viewModel);
            }
            else
            {
                _progressBarCard.Visibility = ViewStates.Gone;
                _labelProgressStart.Visibility = ViewStates.Gone;
                _labelProgressEnd.Visibility = ViewStates.Gone;
            }

            // Without a label call-to-action element, both the banner text and its button are
            // hidden.
            if (elements.TrySingle(out viewModel, e => e is ElementCardLabelCallToActionViewModel))
            {
                BindLabelCallToActionView((ElementCardLabelCallToActionViewModel) viewModel);
            }
            else
            {
                _labelCardBanner.Visibility = ViewStates.Gone;
                _buttonCardBanner.Visibility = ViewStates.Gone;
            }
        }

        private void BindAdditionalTitleValueView(System.Collections.Generic.IList<ElementCardTitleValueViewModel> elements)
        {
            if (elements.Count == 3)
            {
                var viewModel = elements.Last();
                _labelCardTitleItemThree.Text = viewModel.Title;
                _labelCardTitleItemThree.Visibility = ViewStates.Visible;
                _labelCardTitleValueThree.Text = viewModel.Value;
                _labelCardTitleValueThree.Visibility = ViewStates.Visible;
                _labelCardTitleItemThree.SetContentDescription(viewModel.Title, viewModel.DataContext);
                _labelCardTitleValueThree.SetContentDescription(viewModel.Value, viewModel.DataContext);
            }
            else
            {
                _labelCardTitleItemThree.Visibility = ViewStates.Gone;
                _labelCardTitleValueThree.Visibility = ViewStates.Gone;
            }
        }

        private void BindTimelineView(ElementTimelineViewModel viewModel)
        {
            _progressBarCard.Visibility = ViewStates.Visible;
            // Progress is scaled by 100 and truncated: 0.425 becomes 42.5, then 42.
            _progressBarCard.Progress = (int) (viewModel.Progress * 100);
            _labelProgressStart.Visibility = ViewStates.Visible;
            _labelProgressStart.Text = viewModel.StartLabel;
            _labelProgressEnd.Visibility = ViewStates.Visible;
            _labelProgressEnd.Text = viewModel.EndLabel;
            // Only the dark style changes the drawable and text colours; other styles restore the
            // ones the layout defined, so a recycled holder never keeps the dark look.
            if (viewModel.Style == TimelineStyle.Dark)
            {
                _progressBarCard.ProgressDrawable = _view.Context?.GetDrawable(Resource.Drawable.progress_drawable_card_dark);
                _labelProgressStart.SetTextColor(Color.White);
                _labelProgressEnd.SetTextColor(Color.White);
            }
            else
            {
                _progressBarCard.ProgressDrawable = _defaultProgressDrawable;
                _labelProgressStart.SetTextColor(_defaultProgressStartColors);
                _labelProgressEnd.SetTextColor(_defaultProgressEndColors);
            }
        }

        private void BindLabelCallToActionView(ElementCardLabelCallToActionViewModel viewModel)
        {
            _labelCardBanner.Visibility = ViewStates.Visible;
            _labelCardBanner.Text = viewModel.Description;
            _labelCardBanner.SetContentDescription(viewModel.Description, viewModel.DataContext);

            if (viewModel.CallToAction is not null)
            {
                // CallToAction pairs the button text (Item1) with the command to run (Item2).
                _callToActionBannerCommand = viewModel.CallToAction.Item2;
                _buttonCardBanner.Visibility = ViewStates.Visible;
                _buttonCardBanner.Text = viewModel.CallToAction.Item1;
                // Removing the handler before adding it keeps exactly one subscription however
                // often the holder is rebound, so a click runs the command once.
                _buttonCardBanner.Click -= ButtonCardBanner_Click;
                _buttonCardBanner.Click += ButtonCardBanner_Click;
                _buttonCardBanner.SetContentDescription(viewModel.CallToAction.Item1, viewModel.DataContext);
            }
            else
            {
                // The stored command is left as it was; with the button gone, it cannot be
                // clicked.
                _buttonCardBanner.Visibility = ViewStates.Gone;
            }
        }

        private void ButtonCardBanner_Click(object sender, System.EventArgs eventArgs)
        {
            // The returned task is not awaited, so the click handler returns at once; null is
            // passed as the command parameter.
            _callToActionBannerCommand?.ExecuteAsync(null).ConfigureAwait(false);
        }
    }
}
