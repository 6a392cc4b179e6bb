/*
 * Binds a quiz result card into a recycled list item view: an optional image header, a title, a
 * label-and-value pair and a bar of two buttons. Each part is filled only when TrySingle succeeds
 * for its element type, so a card without that element leaves the matching view as it was. The
 * button bar's two commands go into fields, and each click handler runs the command stored by the
 * latest bind that had a button bar.
 */
using System;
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
    public class DisplayDataQuizResultCardViewHolder : BaseViewHolder<CardDisplayData>
    {
        /// <summary>
        /// Hold the commands from the button bar's first and second calls to action. The click
        /// handlers read them, and they are assigned before the handlers are attached.
        /// </summary>
        private IAsyncCommand _viewResultCommand;
        private IAsyncCommand _retakeCommand;

        private readonly Context _context;
        private readonly ImageView _imageResultCardHeader;
        private readonly TextView _labelResultCardTitle;
        private readonly TextView _labelResultCardBody;
        private readonly TextView _labelResultCardValue;
        private readonly MaterialButton _buttonResultCardViewResult;
        private readonly MaterialButton _buttonResultCardRetake;

        public DisplayDataQuizResultCardViewHolder(View view, Context context) :
            base(view)
        {
            _context = context;

            _imageResultCardHeader = view.FindViewById<ImageView>(Resource.Id.imageview_quiz_result_card_header);
            _labelResultCardTitle = view.FindViewById<TextView>(Resource.Id.textview_quiz_result_card_label_title);
            _labelResultCardBody = view.FindViewById<TextView>(Resource.Id.textview_quizresultcard_label_body);
            _labelResultCardValue = view.FindViewById<TextView>(Resource.Id.textview_quiz_result_card_label_value);
            _buttonResultCardViewResult = view.FindViewById<MaterialButton>(Resource.Id.button_quiz_result_card_view_result);
            _buttonResultCardRetake = view.FindViewById<MaterialButton>(Resource.Id.button_quiz_result_card_retake);
        }

        public override void BindViewHolder(CardDisplayData dataSource)
        {
            var elements = dataSource.Elements;

            if (elements.TrySingle(out ElementViewModel imageHeaderViewModel, e => e is ElementCardImageHeaderViewModel))
                InitializeImageView((ElementCardImageHeaderViewModel)imageHeaderViewModel);

            // The title comes from TrySingle over text elements. The body and value come from the
            // financial title-value element below, not from a second text element as on the quiz
            // card.
            if (elements.TrySingle(out ElementViewModel title, e => e is ElementTextViewModel))
                _labelResultCardTitle.Text = ((ElementTextViewModel)title).Text; 
            
            if (elements.TrySingle(out ElementViewModel headCta, e => e is ElementCardFinancialTitleValueViewModel))
            {
                var vm = (ElementCardFinancialTitleValueViewModel)headCta;
                _labelResultCardBody.Text = vm.Title;
                _labelResultCardValue.Text = vm.Value;
            }

            // The first call to action drives the view-result button and the second drives the
            // retake button. Both texts and both commands come from the same button bar element.
            if (elements.TrySingle(out ElementViewModel buttonCta, e => e is ElementCardButtonBarViewModel))
            {
                (string firstCallToActionMessage, IAsyncCommand firstCommand) =
                    ((ElementCardButtonBarViewModel)buttonCta).CallToActionOne;
                (string secondCallToActionMessage, IAsyncCommand secondCommand) =
                    ((ElementCardButtonBarViewModel)buttonCta).CallToActionTwo;

                _viewResultCommand = firstCommand;
                _retakeCommand = secondCommand;

                _buttonResultCardViewResult.Text = firstCallToActionMessage;
                _buttonResultCardRetake.Text = secondCallToActionMessage;

                // Each unsubscribe-then-subscribe pair leaves one handler from this holder per
                // button, however often the recycled holder is rebound, so a click runs its
                // command once.
                _buttonResultCardViewResult.Click -= ButtonResultCardViewResult_OnClick;
                _buttonResultCardViewResult.Click += ButtonResultCardViewResult_OnClick;

                _buttonResultCardRetake.Click -= ButtonResultCardRetake_OnClick;
                _buttonResultCardRetake.Click += ButtonResultCardRetake_OnClick;
            }
        }

        /// <summary>
        /// Placeholder data is loaded only when the view model has it, and always before the URL
        /// load is requested.
        /// </summary>
        private void InitializeImageView(ElementCardImageHeaderViewModel imageHeaderViewModel)
        {
            if (imageHeaderViewModel.BackgroundPlaceholderImage != null)
            {
                _imageResultCardHeader.LoadImageData(imageHeaderViewModel.BackgroundPlaceholderImage, _context);
            }

            _imageResultCardHeader.LoadImage(imageHeaderViewModel.BackgroundImageUrl);
        }

        private void ButtonResultCardViewResult_OnClick(object sender, EventArgs e)
        {
            _viewResultCommand.ExecuteAsync().ConfigureAwait(false);
        }

        private void ButtonResultCardRetake_OnClick(object sender, EventArgs e)
        {
            _retakeCommand.ExecuteAsync().ConfigureAwait(false);
        }
    }
}
