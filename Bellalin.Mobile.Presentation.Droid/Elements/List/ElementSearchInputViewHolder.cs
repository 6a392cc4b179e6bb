/*
 * Binds a search input element in a list. Each bind passes the view model to the SetUp of the view
 * saved by the constructor.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementSearchInputViewHolder : BaseViewHolder<ElementSearchInputViewModel>
    {
        private readonly ElementSearchInputView _elementView;

        public ElementSearchInputViewHolder(ElementSearchInputView view) : base(view)
        {
            _elementView = view;
        }

        public override void BindViewHolder(ElementSearchInputViewModel viewModel)
        {
            _elementView.SetUp(viewModel);
        }
    }
}
