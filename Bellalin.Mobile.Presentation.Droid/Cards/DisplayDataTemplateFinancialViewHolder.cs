/*
 * Fills the financial-specific parts of a card template from the card's element list. Those parts
 * are an image header, a total block with title, value and description, and a call-to-action
 * group. Each part is picked from the list by element type through TrySingle, then cast to that
 * type. The header image views and their visibility group are inherited, since they are not
 * declared here. The total block and the call-to-action group are hidden when their element is
 * absent, so a reused holder does not show values from an earlier card.
 */
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Elements.Cards;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class DisplayDataTemplateFinancialViewHolder
        : BaseCardDisplayDataTemplateViewHolder
    {
        private readonly TextView _labelFinancialCardTotalTitle;
        private readonly TextView _labelFinancialCardTotalValue;
        private readonly TextView _labelFinancialCardTotalDescription;

        private readonly ElementCardFinancialCallToActionGroupView _financialCallToActionGroupView;

        public DisplayDataTemplateFinancialViewHolder(View view)
            : base(view)
        {
            _labelFinancialCardTotalTitle = view.FindViewById<TextView>(Resource.Id.LabelFinancialCardTotalTitle);
            _labelFinancialCardTotalValue = view.FindViewById<TextView>(Resource.Id.LabelFinancialCardTotalValue);
            _labelFinancialCardTotalDescription = view.FindViewById<TextView>(Resource.Id.LabelFinancialCardTotalDescription);

            _financialCallToActionGroupView = view.FindViewById<ElementCardFinancialCallToActionGroupView>(Resource.Id.FinancialCardCallToActionGroupView);
        }

        protected override void BindNonGenericElements(IList<ElementViewModel> elements)
        {
            // This branch has no else, so when no header element is found this method leaves the
            // header group's visibility unchanged.
            if (elements.TrySingle(out var imageHeaderElement, e => e is ElementCardImageHeaderViewModel))
            {
                var vm = (ElementCardImageHeaderViewModel)imageHeaderElement;

                _groupBrandingHeaderVisibility.Visibility = ViewStates.Visible;
                _imageLogo.LoadImage(vm.LogoImageUrl);
                _imageBackground.LoadImage(vm.BackgroundImageUrl);
            }

            // Title and value are always shown when the element exists, even if their text is
            // empty. Only the description is hidden on blank text.
            if (elements.TrySingle(out var titleValueViewModel, e => e is ElementCardFinancialTitleValueViewModel))
            {
                var vm = (ElementCardFinancialTitleValueViewModel)titleValueViewModel;

                _labelFinancialCardTotalTitle.Text = vm.Title;
                _labelFinancialCardTotalTitle.Visibility = ViewStates.Visible;

                _labelFinancialCardTotalValue.Text = vm.Value;
                _labelFinancialCardTotalValue.Visibility = ViewStates.Visible;

                _labelFinancialCardTotalDescription.Text = vm.Description;
                // A description of null, empty or only spaces, such as "  ", collapses the label.
                // Gone also removes the space it would take in the layout.
                _labelFinancialCardTotalDescription.Visibility =
                    vm.Description.IsNullOrWhitespace() ? ViewStates.Gone : ViewStates.Visible;

                // Each label gets an accessibility description built from its own text together
                // with the element's DataContext.
                _labelFinancialCardTotalTitle.SetContentDescription(vm.Title, vm.DataContext);
                _labelFinancialCardTotalValue.SetContentDescription(vm.Value, vm.DataContext);
                _labelFinancialCardTotalDescription.SetContentDescription(vm.Description, vm.DataContext);
            }
            else
            {
                _labelFinancialCardTotalTitle.Visibility = ViewStates.Gone;
                _labelFinancialCardTotalValue.Visibility = ViewStates.Gone;
                _labelFinancialCardTotalDescription.Visibility = ViewStates.Gone;
            }

            if (elements.TrySingle(out var callToActionGroupViewModel,
                e => e is ElementCardFinancialCallToActionGroupViewModel))
            {
                var vm = (ElementCardFinancialCallToActionGroupViewModel)callToActionGroupViewModel;

                _financialCallToActionGroupView.Visibility = ViewStates.Visible;
                // The group is made visible and then handed the whole view model, which it uses to
                // build its own call-to-action entries.
                _financialCallToActionGroupView.SetUp(vm);
            }
            else
            {
                _financialCallToActionGroupView.Visibility = ViewStates.Gone;
            }
        }
    }
}
