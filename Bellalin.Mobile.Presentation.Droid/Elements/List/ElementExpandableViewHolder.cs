/*
 * Binds an expandable element in a list by forwarding each view model to the SetUp of the view
 * stored at construction.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementExpandableViewHolder : BaseViewHolder<ElementExpandableViewModel>
    {
        private readonly ElementExpandableView _elementExpandableView;

        public ElementExpandableViewHolder(ElementExpandableView view) : base(view)
        {
            _elementExpandableView = view;
        }

        public override void BindViewHolder(ElementExpandableViewModel dataSource) => _elementExpandableView.SetUp(dataSource);
    }
}
