/*
 * Binds a quiz card's display data into a recycled list item view: an optional image header, a
 * title and description taken from the text elements in order, and one call-to-action button. The
 * constructor looks up the child views once, and each BindViewHolder call refills them from the
 * card's elements. The button's command is stored in a field at bind time, and the click handler
 * runs the command stored by the latest bind that had a call to action.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData;
using Google.Android.Material.Button;

namespace Midlife.Droid.Views.DisplayData
{
    public sealed class DisplayDataQuizCardViewHolder : BaseViewHolder<CardDisplayData>
    {
        /// <summary>
        /// Kept for the placeholder image load, which takes a context alongside the image data.
        /// </summary>
        private readonly Context _context;
        private readonly ImageView _imageHeader;
        private readonly TextView _labelCardTitle;
        private readonly TextView _labelCardDescription;
        private readonly MaterialButton _buttonStartQuiz;

        /// <summary>
        /// Set on each bind that has a call to action. Only the click handler reads it, and the
        /// handler is attached after this is assigned.
        /// </summary>
        private IAsyncCommand _startQuizCommand;

        public DisplayDataQuizCardViewHolder(View view, Context context) : base(
            view)
        {
            _context = context;

            _imageHeader = view.FindViewById<ImageView>(Resource.Id.imageview_header);
            _labelCardTitle = view.FindViewById<TextView>(Resource.Id.textview_label_card_title);
            _labelCardDescription = view.FindViewById<TextView>(Resource.Id.textview_label_card_description);
            _buttonStartQuiz = view.FindViewById<MaterialButton>(Resource.Id.button_cardview_start);
        }

        public override void BindViewHolder(CardDisplayData dataSource)
        {
            if (dataSource.Elements.TrySingle(out ElementViewModel imageHeaderViewModel, e => e is ElementCardImageHeaderViewModel))
            {
                InitializeImageView((ElementCardImageHeaderViewModel)imageHeaderViewModel);
            }

            var textLabels =
                dataSource.Elements.OfType<ElementTextViewModel>().ToList();

            // The first text element is the title and the second, when present, the description.
            if (textLabels.IsNotNullOrEmpty())
            {
                _labelCardTitle.Text = textLabels[0].Text;
                if (textLabels.Count > 1)
                {
                    _labelCardDescription.Text = textLabels[1].Text;
                }
            }

            if (dataSource.Elements.TrySingle(out ElementViewModel callToAction,
                e => e is ElementCardCallToActionViewModel))
            {
                (string callToActionMessage, IAsyncCommand command) =
                    ((ElementCardCallToActionViewModel)callToAction).CallToAction;

                _buttonStartQuiz.Text = callToActionMessage;

                _startQuizCommand = command;

                // Removing before adding leaves at most one subscription from this holder across
                // rebinds of a recycled view. Without it, each bind would add another handler, and
                // one click would start the command several times.
                _buttonStartQuiz.Click -= ButtonStartQuizOnClick;
                _buttonStartQuiz.Click += ButtonStartQuizOnClick;
            }
        }

        /// <summary>
        /// Loads the placeholder image data first, when the view model supplies it, then starts the
        /// load from the background image URL, so the URL load is the last one requested.
        /// </summary>
        private void InitializeImageView(ElementCardImageHeaderViewModel imageHeaderViewModel)
        {
            if (imageHeaderViewModel.BackgroundPlaceholderImage != null)
            {
                _imageHeader.LoadImageData(imageHeaderViewModel.BackgroundPlaceholderImage, _context);
            }

            _imageHeader.LoadImage(imageHeaderViewModel.BackgroundImageUrl);
        }

        private void ButtonStartQuizOnClick(object sender, System.EventArgs e)
        {
            _startQuizCommand.ExecuteAsync().ConfigureAwait(false);
        }
    }
}
