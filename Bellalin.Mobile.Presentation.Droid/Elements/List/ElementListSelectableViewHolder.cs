/*
 * Binds a selectable list element in a list. The typed view stored at construction receives each
 * bound view model through its SetUp call.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementListSelectableViewHolder : BaseViewHolder<ElementListSelectableViewModel>
    {
        private readonly ElementListSelectableView _elementListSelectableView;

        public ElementListSelectableViewHolder(ElementListSelectableView view) : base(view)
        {
            _elementListSelectableView = view;
        }

        public override void BindViewHolder(ElementListSelectableViewModel dataSource) => _elementListSelectableView.SetUp(dataSource);
    }
}
