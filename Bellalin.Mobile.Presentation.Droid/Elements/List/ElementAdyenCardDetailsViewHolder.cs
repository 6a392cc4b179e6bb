/*
 * Recycler view holder for the Adyen card details element; it keeps the view it was created with
 * and binds each card details view model to it.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementAdyenCardDetailsViewHolder: BaseViewHolder<ElementAdyenCardDetailsViewModel>
    {
        private readonly ElementAdyenCardDetailsView _elementAdyenCardDetailsView;

        public ElementAdyenCardDetailsViewHolder(ElementAdyenCardDetailsView view) : base(view)
        {
            _elementAdyenCardDetailsView = view;
        }

        /// <summary>
        /// Binding only hands the view model to the view's SetUp.
        /// </summary>
        public override void BindViewHolder(ElementAdyenCardDetailsViewModel dataSource) => _elementAdyenCardDetailsView.SetUp(dataSource);
    }
}
