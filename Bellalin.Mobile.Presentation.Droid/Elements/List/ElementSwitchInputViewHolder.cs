/*
 * Binds a switch input element in a list. The constructor keeps the typed view, and each bind
 * forwards the view model to its SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementSwitchInputViewHolder : BaseViewHolder<ElementSwitchInputViewModel>
    {
        private readonly ElementSwitchInputView _elementSwitchInputView;

        public ElementSwitchInputViewHolder(ElementSwitchInputView view) : base(view)
        {
            _elementSwitchInputView = view;
        }

        public override void BindViewHolder(ElementSwitchInputViewModel viewModel) => _elementSwitchInputView.SetUp(viewModel);
    }
}
