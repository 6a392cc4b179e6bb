/*
 * Binds a horizontal action bar element in a list. The constructor keeps the typed view also given
 * to the base holder, and each bind passes the view model to its SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{

    public class ElementHorizontalActionBarViewHolder : BaseViewHolder<ElementHorizontalActionBarViewModel>
    {
        private readonly ElementHorizontalActionBarView _elementHorizontalActionBarView;

        public ElementHorizontalActionBarViewHolder(ElementHorizontalActionBarView view) : base(view)
        {
            _elementHorizontalActionBarView = view;
        }

        public override void BindViewHolder(ElementHorizontalActionBarViewModel dataSource) => _elementHorizontalActionBarView.SetUp(dataSource);
    }
}
