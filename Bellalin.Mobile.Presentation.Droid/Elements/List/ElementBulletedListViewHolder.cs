/*
 * Wraps an ElementBulletedListView in a typed holder. Each bind hands the new bulleted list view
 * model to the view's SetUp, so a recycled holder is redrawn for whichever item it now shows.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementBulletedListViewHolder : BaseViewHolder<ElementBulletedListViewModel>
    {
        private readonly ElementBulletedListView _elementBulletedListView;

        public ElementBulletedListViewHolder(ElementBulletedListView view) : base(view)
        {
            _elementBulletedListView = view;
        }

        public override void BindViewHolder(ElementBulletedListViewModel dataSource)
        {
            _elementBulletedListView.SetUp(dataSource);
        }
    }
}
