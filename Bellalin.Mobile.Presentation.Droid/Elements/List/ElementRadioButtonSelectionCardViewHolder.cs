/*
 * Binds a single radio-button selection card in a list, using types from the SelectionCards
 * namespaces. Each bind forwards the view model to the SetUp of the view stored at construction.
 */
using Bellalin.Mobile.Presentation.Droid.Elements.SelectionCards;
using Bellalin.Mobile.Presentation.Elements.SelectionCards;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementRadioButtonSelectionCardViewHolder : BaseViewHolder<ElementRadioButtonSelectionCardViewModel> 
    {
        private readonly ElementRadioButtonSelectionCardView _elementRadioButtonSelectionCardView;

        public ElementRadioButtonSelectionCardViewHolder(ElementRadioButtonSelectionCardView view) : base(view)
        {
            _elementRadioButtonSelectionCardView = view;
        }

        public override void BindViewHolder(ElementRadioButtonSelectionCardViewModel dataSource) => _elementRadioButtonSelectionCardView
            .SetUp(dataSource);
    }
}
