/*
 * Binds an input form action element in a list. The view handed to the base holder is also stored
 * in a typed field, and each bind forwards the view model to its SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class
        ElementInputFormActionViewHolder : BaseViewHolder<ElementInputFormActionViewModel>
    {
        private readonly ElementInputFormActionView _elementInputFormActionView;

        public ElementInputFormActionViewHolder(ElementInputFormActionView view)
            : base(view)
        {
            _elementInputFormActionView = view;
        }

        public override void BindViewHolder(ElementInputFormActionViewModel dataSource) => _elementInputFormActionView.SetUp(
                dataSource);
    }
}
