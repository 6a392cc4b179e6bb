/*
 * Binds a title-value-with-action element in a list. The constructor keeps the typed view it gives
 * the base holder, and each bind forwards the view model to its SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementTitleValueWithActionViewHolder : BaseViewHolder<ElementTitleValueWithActionViewModel>
    {
        private readonly ElementTitleValueWithActionView _elementTitleValueWithActionView;

        public ElementTitleValueWithActionViewHolder(ElementTitleValueWithActionView view) : base(view)
        {
            _elementTitleValueWithActionView = view;
        }

        public override void BindViewHolder(ElementTitleValueWithActionViewModel dataSource) => _elementTitleValueWithActionView
            .SetUp(dataSource);
    }
}
