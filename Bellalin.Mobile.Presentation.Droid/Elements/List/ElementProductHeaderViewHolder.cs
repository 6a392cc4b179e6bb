/*
 * Binds a product header element in a list. The constructor stores the typed view, and each bind
 * forwards the view model to that view's SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class
        ElementProductHeaderViewHolder : BaseViewHolder<ElementProductHeaderViewModel>
    {
        private readonly ElementProductHeaderView _elementProductHeaderView;

        public ElementProductHeaderViewHolder(ElementProductHeaderView view) : base(view)
        {
            _elementProductHeaderView = view;
        }

        public override void BindViewHolder(ElementProductHeaderViewModel dataSource) => _elementProductHeaderView
            .SetUp(dataSource);
    }
}
