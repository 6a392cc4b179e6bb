/*
 * Builds a footer of stacked call-to-action buttons for a RecyclerView row. BindViewHolder clears
 * the container, then AddCallToAction inflates one frame per item from the primary or secondary
 * layout, chosen by style. SetupButton copies the item's title and wires the click to its command.
 * Buttons are added in list order, and each one except the last gets a bottom margin, so spacing
 * appears only between buttons.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Details.ViewModels.CallToAction;
using Bellalin.Mobile.Presentation.Details.ViewModels.Information;
using Google.Android.Material.Button;

namespace Bellalin.Mobile.Presentation.Droid.Details.Information
{
    public class DetailsInformationCallToActionFooterViewHolder : RecyclerView.ViewHolder
    {
        private readonly Context _context;
        private readonly LinearLayout _callToActionContainer;

        public DetailsInformationCallToActionFooterViewHolder(View view, Context context) : base(view)
        {
            _context = context;
            _callToActionContainer = view.FindViewById<LinearLayout>(Resource.Id.CallToActionContainer);
        }

        public void BindViewHolder(DetailsInformationCallToActionFooterViewModel viewModel)
        {
            // Holders are recycled, so without this clear a rebind would add a second set of
            // buttons below the first.
            _callToActionContainer.RemoveAllViews();

            // The list must hold at least one item, since Last() throws on an empty sequence. The
            // last item is matched by reference, so an instance that appears twice counts as last
            // each time and gets no margin.
            var lastItem = viewModel.CallToActionList.Last();

            foreach (var callToActionItemViewModel in viewModel.CallToActionList)
            {
                AddCallToAction(callToActionItemViewModel, ReferenceEquals(lastItem, callToActionItemViewModel));
            }
        }

        private static void SetupButton(DetailsCallToActionFooterItemViewModel callToActionItemViewModel, Button button)
        {
            button.Text = callToActionItemViewModel.Title;
            // The button is freshly inflated on every bind, so it carries exactly one handler. The
            // task from ExecuteAsync is not awaited, so the handler returns at once.
            button.Click += (s, e) => callToActionItemViewModel.CallToActionCommand.ExecuteAsync().ConfigureAwait(false);
        }

        private void AddCallToAction(DetailsCallToActionFooterItemViewModel callToActionItemViewModel, bool isLastItem)
        {
            FrameLayout? button = null;
            switch (callToActionItemViewModel.CallToActionStyleType)
            {
                case CallToActionStyleType.Primary:
                    button = CreatePrimaryButton(callToActionItemViewModel);
                    break;
                case CallToActionStyleType.Secondary:
                    button = CreateSecondaryButton(callToActionItemViewModel);
                    break;
                default:
                    // This aborts the bind partway through, and the buttons added before it stay
                    // in the container.
                    throw new ArgumentException($"Unsupported call to action style type: {callToActionItemViewModel.CallToActionStyleType}");
            }

            if (button != null)
            {
                // Only buttons that are not last get explicit params: full width, wrapped height
                // and a StandardExternalSpacing bottom margin. The last button is added without
                // params and takes the container's defaults.
                if (!isLastItem)
                {
                    var callToActionButtonLayoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    callToActionButtonLayoutParams.BottomMargin = _context.Resources!.GetDimensionPixelOffset(Resource.Dimension.StandardExternalSpacing);

                    button.LayoutParameters = callToActionButtonLayoutParams;
                }
                // Buttons are appended here; the container is cleared at the start of each bind.
                _callToActionContainer.AddView(button);
            }
        }

        private FrameLayout CreatePrimaryButton(DetailsCallToActionFooterItemViewModel callToActionItemViewModel)
        {
            // Inflating with a null root returns the layout's root detached from any parent, so it
            // can be added to the container. The cast assumes that root is a FrameLayout.
            var button = (FrameLayout) LayoutInflater.From(_context)!.Inflate(Resource.Layout.button_primary, null)!;
            var callToAction = button.FindViewById<Google.Android.Material.Button.MaterialButton>(Resource.Id.ButtonPrimary);
            SetupButton(callToActionItemViewModel, callToAction);
            return button;
        }

        private FrameLayout CreateSecondaryButton(DetailsCallToActionFooterItemViewModel callToActionItemViewModel)
        {
            var button = (FrameLayout) LayoutInflater.From(_context)!.Inflate(Resource.Layout.button_secondary, null)!;
            var callToAction = button.FindViewById<MaterialButton>(Resource.Id.ButtonSecondary);
            SetupButton(callToActionItemViewModel, callToAction);
            return button;
        }
    }
}
