/*
 * Fills a financial account card from a flat list of element view models by picking out each
 * element by its type. BindViewHolder hands the list to five binders in turn: an optional branding
 * header with background and logo images, a company title, two title/value rows, a total with an
 * optional description, and a call-to-action group. Apart from the header, every element is
 * required. LINQ Single throws if the title, financial total or call-to-action element is missing
 * or repeated, and fewer than two title/value elements make the row binder fail on its index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Elements.Cards;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class DisplayDataPlatformAccountCardViewHolder : BaseViewHolder<CardDisplayData>
    {
        /*************************************************************************************/
        /*  UI ELEMENT REFERENCES                                                            */
        /*************************************************************************************/

        private readonly ImageView _imageBrandingHeader;
        private readonly ImageView _imageBrandingLogo;
        private readonly TextView _labelFinancialCardCompanyName;
        private readonly TextView _labelFinancialCardDataItemOneTitle;
        private readonly TextView _labelFinancialCardDataItemOneValue;
        private readonly TextView _labelFinancialCardDataItemTwoTitle;
        private readonly TextView _labelFinancialCardDataItemTwoValue;
        private readonly TextView _labelFinancialCardTotalTitle;
        private readonly TextView _labelFinancialCardTotalValue;
        private readonly TextView _labelFinancialCardTotalDescription;
        /// <summary>
        /// Receives the call-to-action view model through SetUp on each bind.
        /// </summary>
        private readonly ElementCardFinancialCallToActionGroupView _financialCardCallToActionGroupView;

        /*************************************************************************************/
        /*  INITIALISATION                                                                   */
        /*************************************************************************************/

        public DisplayDataPlatformAccountCardViewHolder(View view) : base(view)
        {
            _imageBrandingHeader = view.FindViewById<ImageView>(Resource.Id.ImageBrandingHeader);
            _imageBrandingLogo = view.FindViewById<ImageView>(Resource.Id.ImageBrandingLogo);
            _labelFinancialCardCompanyName = view.FindViewById<TextView>(Resource.Id.LabelFinancialCardCompanyName);
            _labelFinancialCardDataItemOneTitle = view.FindViewById<TextView>(Resource.Id.LabelFinancialCardDataItemOneTitle);
            _labelFinancialCardDataItemOneValue = view.FindViewById<TextView>(Resource.Id.LabelFinancialCardDataItemOneValue);
            _labelFinancialCardDataItemTwoTitle = view.FindViewById<TextView>(Resource.Id.LabelFinancialCardDataItemTwoTitle);
            _labelFinancialCardDataItemTwoValue = view.FindViewById<TextView>(Resource.Id.LabelFinancialCardDataItemTwoValue);
            _labelFinancialCardTotalTitle = view.FindViewById<TextView>(Resource.Id.LabelFinancialCardTotalTitle);
            _labelFinancialCardTotalValue = view.FindViewById<TextView>(Resource.Id.LabelFinancialCardTotalValue);
            _labelFinancialCardTotalDescription = view.FindViewById<TextView>(Resource.Id.LabelFinancialCardTotalDescription);
            _financialCardCallToActionGroupView = view.FindViewById<ElementCardFinancialCallToActionGroupView>(Resource.Id.FinancialCardCallToActionGroupView);
        }

        public override void BindViewHolder(CardDisplayData dataSource)
        {
            BindBrandingElements(dataSource.Elements);
            BindTitleView(dataSource.Elements.OfType<ElementCardTitleSubTitleImageViewModel>().Single());
            // ToList keeps the elements in list order, so the first two title/value elements fill
            // rows one and two in that order.
            BindTitleValueViews(dataSource.Elements.OfType<ElementCardTitleValueViewModel>().ToList());
            BindFinancialTitleValueViews(dataSource.Elements.OfType<ElementCardFinancialTitleValueViewModel>().Single());
            BindFinancialCallToActionGroupView(dataSource.Elements.OfType<ElementCardFinancialCallToActionGroupViewModel>().Single());
        }
        
        /*************************************************************************************/
        /*  DATA BINDING                                                                     */
        /*************************************************************************************/
        
        private void BindBrandingElements(IList<ElementViewModel> elementViewModels)
        {
            // The header is optional. When TrySingle finds it, both images are shown and loaded
            // from their URLs; otherwise both are hidden, and Gone rather than Invisible lets the
            // rest of the card take up the space.
            if (elementViewModels.TrySingle(out var imageElement, e => e is ElementCardImageHeaderViewModel))
            {
                var imageHeaderViewModel = (ElementCardImageHeaderViewModel)imageElement;

                // Visible is set explicitly because a recycled holder may have hidden these images
                // while showing a card without a header.
                _imageBrandingHeader.Visibility = ViewStates.Visible;
                _imageBrandingHeader.LoadImage(imageHeaderViewModel.BackgroundImageUrl);
                _imageBrandingLogo.Visibility = ViewStates.Visible;
                _imageBrandingLogo.LoadImage(imageHeaderViewModel.LogoImageUrl);
            }
            else
            {
                _imageBrandingHeader.Visibility = ViewStates.Gone;
                _imageBrandingLogo.Visibility = ViewStates.Gone;
            }
        }
        
        /// <summary>
        /// Only the element's Title is used here, and it becomes the company name label.
        /// </summary>
        private void BindTitleView(ElementCardTitleSubTitleImageViewModel viewModel) =>
            _labelFinancialCardCompanyName.Text = viewModel.Title;

        private void BindTitleValueViews(IList<ElementCardTitleValueViewModel> viewModels)
        {
            // Row one takes element 0 and row two takes element 1, and any title/value elements
            // after the second are ignored. For example, with three elements A, B and C, only A
            // and B are shown.
            var titleValueOne = viewModels[0];
            _labelFinancialCardDataItemOneTitle.Text = titleValueOne.Title;
            _labelFinancialCardDataItemOneValue.Text = titleValueOne.Value;

            var titleValueTwo = viewModels[1];
            _labelFinancialCardDataItemTwoTitle.Text = titleValueTwo.Title;
            _labelFinancialCardDataItemTwoValue.Text = titleValueTwo.Value;
        }

        private void BindFinancialTitleValueViews(ElementCardFinancialTitleValueViewModel viewModel)
        {
            _labelFinancialCardTotalTitle.Text = viewModel.Title;
            _labelFinancialCardTotalValue.Text = viewModel.Value;
            _labelFinancialCardTotalDescription.Text = viewModel.Description;
            // The description is hidden when it is null, empty or only whitespace, so such a card
            // shows just the title and value. Its text is still assigned first, so the label does
            // not keep an earlier card's text.
            _labelFinancialCardTotalDescription.Visibility =
                viewModel.Description.IsNullOrWhitespace() ? ViewStates.Gone : ViewStates.Visible;
        }

        /// <summary>
        /// All call-to-action layout is delegated to the group view.
        /// </summary>
        private void BindFinancialCallToActionGroupView(
                ElementCardFinancialCallToActionGroupViewModel viewModel) =>
                        _financialCardCallToActionGroupView.SetUp(viewModel);
    }
}
