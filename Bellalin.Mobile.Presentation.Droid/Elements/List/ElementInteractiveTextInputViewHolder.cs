/*
 * A list view holder that wraps an ElementInteractiveTextInputView. Each bind forwards the row's
 * ElementInteractiveTextInputViewModel to the view's SetUp, so a recycled holder shows the model
 * it was last bound to.
 */
using Bellalin.Mobile.Presentation.Elements;
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List {
    public class ElementInteractiveTextInputViewHolder :
        BaseViewHolder<ElementInteractiveTextInputViewModel> {
        private readonly ElementInteractiveTextInputView _elementInputInteractiveTextView;

        public ElementInteractiveTextInputViewHolder(ElementInteractiveTextInputView view) : base(view) {
            _elementInputInteractiveTextView = view;
        }

        public override void BindViewHolder(ElementInteractiveTextInputViewModel dataSource) =>
            _elementInputInteractiveTextView.SetUp(dataSource);
    }
}
