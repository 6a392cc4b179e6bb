/*
 * Binds a status card made of four blocks, which BindViewHolder fills in turn: a progress bar, a
 * high-priority message, a low-priority message and an optional call-to-action button. Each block
 * is shown or set to Gone depending on whether its part of the model is present and has text, so a
 * recycled holder does not keep blocks from an earlier bind. The only state carried between binds
 * is the inflated button frame, which is removed before a new one is added. The context supplies
 * the bar colors and the inflater for the button.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Details.ViewModels.Status;
using Bellalin.Mobile.Presentation.Models;
using Bellalin.Mobile.Models.Products;
using static Bellalin.Mobile.Presentation.Droid.Extensions.ResourcesExtensions;
using static Bellalin.Mobile.Presentation.Droid.Extensions.TextViewExtensions;
using StringExtensions = Bellalin.Mobile.Application.Support.Extensions.StringExtensions;
using Bellalin.Mobile.Presentation.Droid.Extensions;

namespace Bellalin.Mobile.Presentation.Droid.Details.Status
{
    public class DetailsStatusViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Holds the button frame added by the last bind, so the next bind can remove it; null when
        /// no button is shown.
        /// </summary>
        private FrameLayout? _callToActionFrameLayout;
        private readonly Context _context;
        private readonly LinearLayout _detailsStatusContentContainer;
        private readonly LinearLayout _detailsStatusBarContainer;
        private readonly LinearLayout _detailsStatusHighPriorityContainer;
        private readonly TextView _labelProgressTitle;
        private readonly TextView _labelDetailsStatusStartTitle;
        private readonly TextView _labelDetailsStatusEndTitle;
        private readonly TextView _labelDetailsStatusStartValue;
        private readonly TextView _labelDetailsStatusEndValue;
        private readonly TextView _labelDetailsStatusHighPriorityTitle;
        private readonly TextView _labelDetailsStatusHighPriorityMessage;
        private readonly View _detailsHighPriorityDivider;
        private readonly View _detailsCtaDivider;
        private readonly TextView _labelDetailsStatusLowPriorityMessage;
        private readonly ProgressBar _detailsStatusBar;
        private readonly Space _detailsStatusButtonPadding;

        public DetailsStatusViewHolder(View view, Context context) : base(view)
        {
            _context = context;
            _detailsStatusContentContainer = view.FindViewById<LinearLayout>(Resource.Id.DetailsStatusContentContainer);
            _detailsStatusBarContainer = view.FindViewById<LinearLayout>(Resource.Id.DetailsStatusBarContainer);
            _detailsStatusHighPriorityContainer = view.FindViewById<LinearLayout>(Resource.Id.DetailsStatusHighPriorityContainer);
            _labelProgressTitle = view.FindViewById<TextView>(Resource.Id.LabelProgressTitle);
            _labelDetailsStatusStartTitle = view.FindViewById<TextView>(Resource.Id.LabelDetailsStatusStartTitle);
            _labelDetailsStatusEndTitle = view.FindViewById<TextView>(Resource.Id.LabelDetailsStatusEndTitle);
            _labelDetailsStatusStartValue = view.FindViewById<TextView>(Resource.Id.LabelDetailsStatusStartValue);
            _labelDetailsStatusEndValue = view.FindViewById<TextView>(Resource.Id.LabelDetailsStatusEndValue);
            _labelDetailsStatusHighPriorityTitle = view.FindViewById<TextView>(Resource.Id.LabelDetailsHighPriorityStatusMessageTitle);
            _labelDetailsStatusHighPriorityMessage = view.FindViewById<TextView>(Resource.Id.LabelDetailsHighPriorityStatusMessage);
            _detailsHighPriorityDivider = view.FindViewById<View>(Resource.Id.DetailsHighPriorityDivider);
            _labelDetailsStatusLowPriorityMessage = view.FindViewById<TextView>(Resource.Id.LabelDetailsStatusLowPriorityMessage);
            _detailsStatusBar = view.FindViewById<ProgressBar>(Resource.Id.DetailsStatusBar);
            _detailsStatusButtonPadding = view.FindViewById<Space>(Resource.Id.DetailsStatusButtonPadding);
            _detailsCtaDivider = view.FindViewById<View>(Resource.Id.DetailsCtaDivider);
        }

        public void BindViewHolder(DetailsStatusViewModel viewModel)
        {
            // The four steps write to separate views, so their order matters only when one throws.
            // For example, an unknown severity in BindStatusBar leaves the later blocks as the
            // previous bind set them.
            BindStatusBar(viewModel.ProgressViewModel);
            BindHighPriorityStatusMessage(viewModel);
            BindLowPriorityStatusMessage(viewModel.LowPriorityMessage);
            BindCallToAction(viewModel.CallToActionViewModel);
        }

        private void BindStatusBar(DetailsStatusProgressViewModel? viewModel)
        {
            // Without progress data, both the bar block and the CTA divider are hidden; the
            // divider follows the bar, not whether a button exists.
            if (viewModel is null)
            {
                _detailsStatusBarContainer.Visibility = ViewStates.Gone;
                _detailsCtaDivider.Visibility = ViewStates.Gone;
            }
            else
            {
                _detailsStatusBarContainer.Visibility = ViewStates.Visible;
                _detailsCtaDivider.Visibility = ViewStates.Visible;

                // A null or empty title collapses the title label instead of leaving a blank line
                // above the bar.
                if (viewModel.Title.IsNullOrEmpty())
                {
                    _labelProgressTitle.Visibility = ViewStates.Gone;
                }
                else
                {
                    _labelProgressTitle.SetTextAndFont(viewModel.Title, FontStyle.BodyBold);
                    _labelProgressTitle.Visibility = ViewStates.Visible;
                }
                _labelDetailsStatusStartTitle.SetTextAndFont(viewModel.StartTitle, FontStyle.Body);
                _labelDetailsStatusEndTitle.SetTextAndFont(viewModel.EndTitle, FontStyle.Body);
                _labelDetailsStatusStartValue.SetTextAndFont(viewModel.StartValue, FontStyle.Body);
                _labelDetailsStatusEndValue.SetTextAndFont(viewModel.EndValue, FontStyle.Body);

                // The identifiers object is optional. When it is null, every description is set to
                // null, so values from an earlier bind do not linger.
                _labelProgressTitle.ContentDescription = viewModel.AccessibilityIdentifiers?.TitleIdentifier;
                _labelDetailsStatusStartTitle.ContentDescription = viewModel.AccessibilityIdentifiers?.StartTitleIdentifier;
                _labelDetailsStatusEndTitle.ContentDescription = viewModel.AccessibilityIdentifiers?.EndTitleIdentifier;
                _labelDetailsStatusStartValue.ContentDescription = viewModel.AccessibilityIdentifiers?.StartValueIdentifier;
                _labelDetailsStatusEndValue.ContentDescription = viewModel.AccessibilityIdentifiers?.EndValueIdentifier;

                // A severity outside Normal, Warning and Severe throws and aborts the bind.
                int color = viewModel.StatusSeverity switch
                {
                    StatusSeverity.Normal => Resource.Color.DetailsStatusNormal,
                    StatusSeverity.Warning => Resource.Color.DetailsStatusWarning,
                    StatusSeverity.Severe => Resource.Color.DetailsStatusSevere,
                    _ => throw new ArgumentException("Unknown status severity")
                };

                var barColor = _context.Resources!.GetCompatColor(color);
                // With Src mode, the filter color replaces the progress drawable's pixels rather
                // than blending with them.
                _detailsStatusBar.ProgressDrawable!.SetColorFilter(barColor, PorterDuff.Mode.Src);
                // Progress is read as a fraction and truncated to a whole number: 0.456 gives
                // 45.6, which the cast turns into 45, and 1.0 gives 100.
                _detailsStatusBar.Progress = (int) (viewModel.Progress * 100);
            }
        }

        private void BindHighPriorityStatusMessage(DetailsStatusViewModel viewModel)
        {
            StatusMessage? highPriorityMessage = viewModel.HighPriorityMessage;
            // The block shows only when the message exists, its title has non-whitespace text and
            // its body is non-empty; if any part is missing, the whole block is hidden rather than
            // shown half-filled.
            if (highPriorityMessage != null && highPriorityMessage.Title.IsNotNullOrWhitespace() && highPriorityMessage.Message.IsNotNullOrEmpty())
            {
                _detailsStatusHighPriorityContainer.Visibility = ViewStates.Visible;
                _labelDetailsStatusHighPriorityTitle.SetTextAndFont(highPriorityMessage.Title, FontStyle.Body);
                _labelDetailsStatusHighPriorityMessage.SetTextAndFont(highPriorityMessage.Message, FontStyle.Body);
            }
            else
            {
                _detailsStatusHighPriorityContainer.Visibility = ViewStates.Gone;
            }

            // The divider depends only on which models exist. It shows when a high-priority
            // message object is present along with a progress model or a low-priority message,
            // even if the text checks above hid the message block.
            var containsBlocks = highPriorityMessage != null && (viewModel.ProgressViewModel != null || viewModel.LowPriorityMessage != null);
            _detailsHighPriorityDivider.Visibility = containsBlocks ? ViewStates.Visible : ViewStates.Gone;
        }

        private void BindLowPriorityStatusMessage(StatusMessage? statusMessage)
        {
            // The label shows only when the message has non-whitespace text; otherwise it is
            // collapsed.
            if (statusMessage != null && statusMessage.Message.IsNotNullOrWhitespace())
            {
                _labelDetailsStatusLowPriorityMessage.Visibility = ViewStates.Visible;
                var emphasizedSubstring = statusMessage.MessageEmphasizedSubstring;
                // The emphasized part is found case-insensitively from the end, so the last match
                // is the one made bold. For "Pay by Friday, friday noon" with "Friday", the match
                // starts at 15 and the span covers 15 to 21.
                if (statusMessage.MessageEmphasizedSubstring.IsNotNullOrWhitespace()
                    && statusMessage.Message.LastIndexOf(emphasizedSubstring!, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    var startIndex = statusMessage.Message.LastIndexOf(emphasizedSubstring!, StringComparison.InvariantCultureIgnoreCase);
                    var endIndex = startIndex + emphasizedSubstring!.Length;

                    StyleSpan boldSpan = new StyleSpan(TypefaceStyle.Bold);
                    SpannableString spanString = new SpannableString(statusMessage.Message);
                    // ExclusiveExclusive stops the bold from spreading to text inserted at either
                    // edge of the span.
                    spanString.SetSpan(boldSpan, startIndex, endIndex, SpanTypes.ExclusiveExclusive);

                    _labelDetailsStatusLowPriorityMessage.TextFormatted = spanString;
                    // Only the font is applied here, because the text already carries the bold
                    // span.
                    _labelDetailsStatusLowPriorityMessage.SetFont(FontStyle.Body);
                }
                else
                {
                    // When there is no emphasized part, or it is not found in the message, the
                    // plain message is set unchanged.
                    _labelDetailsStatusLowPriorityMessage.SetTextAndFont(statusMessage.Message, FontStyle.Body);
                }
            }
            else
            {
                _labelDetailsStatusLowPriorityMessage.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// A null model hides the padding and removes the button frame from an earlier bind.
        /// </summary>
        private void BindCallToAction(DetailsStatusCallToActionViewModel? viewModel)
        {
            if (viewModel is null)
            {
                _detailsStatusButtonPadding.Visibility = ViewStates.Gone;
                _detailsStatusContentContainer.RemoveView(_callToActionFrameLayout);
                _callToActionFrameLayout = null;
            }
            else
            {
                _detailsStatusButtonPadding.Visibility = ViewStates.Visible;
                // The previous frame is removed before a new one is inflated, so repeated binds
                // replace the button rather than stacking copies.
                _detailsStatusContentContainer.RemoveView(_callToActionFrameLayout);

                Google.Android.Material.Button.MaterialButton callToAction;
                switch (viewModel.CallToActionStyleType)
                {
                    case CallToActionStyleType.Primary:
                        // Each case inflates a new frame with a null root, so it is detached and
                        // can be added, then finds the button inside it by id.
                        _callToActionFrameLayout = (FrameLayout) LayoutInflater.From(_context)!.Inflate(Resource.Layout.button_primary, null)!;
                        callToAction = _callToActionFrameLayout.FindViewById<Google.Android.Material.Button.MaterialButton>(Resource.Id.ButtonPrimary);
                        break;
                    case CallToActionStyleType.Secondary:
                        _callToActionFrameLayout = (FrameLayout) LayoutInflater.From(_context)!.Inflate(Resource.Layout.button_primary, null)!;
                        callToAction = _callToActionFrameLayout.FindViewById<Google.Android.Material.Button.MaterialButton>(Resource.Id.ButtonSecondary);
                        break;
                    case CallToActionStyleType.Call:
                        _callToActionFrameLayout = (FrameLayout) LayoutInflater.From(_context)!.Inflate(Resource.Layout.button_primary, null)!;
                        callToAction = _callToActionFrameLayout.FindViewById<Google.Android.Material.Button.MaterialButton>(Resource.Id.ButtonCall);
                        break;
                    default:
                        // By this point the padding is visible and the old frame has been removed,
                        // so an unknown style leaves the padding with no button.
                        throw new ArgumentException("Unknown call to action style type");
                }
                callToAction.Text = viewModel.Title;
                // The button is new on each bind, so handlers never pile up. The lambda captures
                // this bind's model and does not await the command's task.
                callToAction.Click += (s, e) => viewModel.CallToActionCommand.ExecuteAsync().ConfigureAwait(false);
                // AddView without an index appends the frame after the existing children, placing
                // the button at the bottom of the content container.
                _detailsStatusContentContainer.AddView(_callToActionFrameLayout);
                // The accessibility text is set on the container, not on the button.
                _detailsStatusContentContainer.ContentDescription = viewModel.AccessibilityIdentifiers?.TitleIdentifier;
            }
        }
    }
}
