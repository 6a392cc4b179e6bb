/*
 * Binds a large action selector element in a list. The typed view kept at construction is the one
 * given to the base holder, and each bind hands it the view model through SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class
        ElementLargeActionSelectorViewHolder : BaseViewHolder<ElementLargeActionSelectorViewModel>
    {
        private readonly ElementLargeActionSelectorView _elementLargeActionSelectorView;

        public ElementLargeActionSelectorViewHolder(ElementLargeActionSelectorView view)
            : base(view)
        {
            _elementLargeActionSelectorView = view;
        }

        public override void BindViewHolder(ElementLargeActionSelectorViewModel dataSource) => _elementLargeActionSelectorView
            .SetUp(dataSource);
    }
}
