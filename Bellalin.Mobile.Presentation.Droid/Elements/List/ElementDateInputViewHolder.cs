/*
 * Binds a date input element in a list. Each bind forwards the view model to the SetUp of the view
 * stored when the holder was built.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementDateInputViewHolder : BaseViewHolder<ElementDateInputViewModel>
    {
        private readonly ElementDateInputView _elementDateInputView;

        public ElementDateInputViewHolder(ElementDateInputView view) : base(view)
        {
            _elementDateInputView = view;
        }

        public override void BindViewHolder(ElementDateInputViewModel dataSource) => _elementDateInputView.SetUp(dataSource);
    }
}
