/*
 * Binds a prioritized title-value element in a list. The view passed to the base holder is also
 * kept in a typed field, so each bind can hand the view model to its SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class
        ElementPrioritizedTitleValueViewHolder : BaseViewHolder<ElementPrioritizedTitleValueViewModel>
    {
        private readonly ElementPrioritizedTitleValueView _elementPrioritizedTitleValueView;

        public ElementPrioritizedTitleValueViewHolder(ElementPrioritizedTitleValueView view) : base(view)
        {
            _elementPrioritizedTitleValueView = view;
        }

        public override void BindViewHolder(ElementPrioritizedTitleValueViewModel dataSource) => _elementPrioritizedTitleValueView
            .SetUp(dataSource);
    }
}
