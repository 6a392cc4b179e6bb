/*
 * Binds a radio-button selection card group in a list. The view and view model types come from the
 * SelectionCards namespaces. The constructor keeps the typed view, and each bind passes the view
 * model to its SetUp.
 */
using Bellalin.Mobile.Presentation.Droid.Elements.SelectionCards;
using Bellalin.Mobile.Presentation.Elements.SelectionCards;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementRadioButtonSelectionCardGroupViewHolder : BaseViewHolder<ElementRadioButtonSelectionCardGroupViewModel>
    {
        private readonly ElementRadioButtonSelectionCardGroupView _elementRadioButtonSelectionCardGroupView;

        public ElementRadioButtonSelectionCardGroupViewHolder(ElementRadioButtonSelectionCardGroupView view) : base(view)
        {
            _elementRadioButtonSelectionCardGroupView = view;
        }

        public override void BindViewHolder(ElementRadioButtonSelectionCardGroupViewModel dataSource) => _elementRadioButtonSelectionCardGroupView
            .SetUp(dataSource);
    }
}
