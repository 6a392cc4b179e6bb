/*
 * Recycler view holder that keeps the free text input view it was created with and binds each
 * input view model to that view.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementFreeTextInputViewHolder : BaseViewHolder<ElementFreeTextInputViewModel>
    {
        private readonly ElementFreeTextInputView _elementFreeTextInputView;

        public ElementFreeTextInputViewHolder(ElementFreeTextInputView view) : base(view)
        {
            _elementFreeTextInputView = view;
        }

        /// <summary>
        /// Binding only hands the view model to the view's SetUp.
        /// </summary>
        public override void BindViewHolder(ElementFreeTextInputViewModel dataSource) => _elementFreeTextInputView.SetUp(dataSource);
    }
}
