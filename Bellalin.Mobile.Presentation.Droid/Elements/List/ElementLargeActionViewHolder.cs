/*
 * Binds a large action element in a list. The constructor stores the typed view, and each bind
 * forwards the view model to its SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementLargeActionViewHolder : BaseViewHolder<ElementLargeActionViewModel>
    {
        private readonly ElementLargeActionView _elementLargeActionView;

        public ElementLargeActionViewHolder(ElementLargeActionView view) : base(view)
        {
            _elementLargeActionView = view;
        }

        public override void BindViewHolder(ElementLargeActionViewModel dataSource) => _elementLargeActionView.SetUp(dataSource);
    }
}
