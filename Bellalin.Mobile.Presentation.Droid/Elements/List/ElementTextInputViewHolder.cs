/*
 * Binds a text input element in a list. The typed view stored by the constructor receives each
 * bound view model through SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementTextInputViewHolder : BaseViewHolder<ElementTextInputViewModel>
    {
        private readonly ElementTextInputView _elementTextInputView;

        public ElementTextInputViewHolder(ElementTextInputView view) : base(view)
        {
            _elementTextInputView = view;
        }

        public override void BindViewHolder(ElementTextInputViewModel viewModel)
        {
            _elementTextInputView.SetUp(viewModel);
        }
    }
}
