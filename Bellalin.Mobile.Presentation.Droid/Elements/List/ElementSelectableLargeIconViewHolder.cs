/*
 * A list view holder that wraps an ElementSelectableLargeIconView. Each bind forwards the row's
 * ElementSelectableLargeIconViewModel to the view's SetUp, which does all the display work for
 * that row.
 */
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementSelectableLargeIconViewHolder :
        BaseViewHolder<ElementSelectableLargeIconViewModel>
    {
        private readonly ElementSelectableLargeIconView _elementView;

        public ElementSelectableLargeIconViewHolder(ElementSelectableLargeIconView view)
            : base(view)
        {
            _elementView = view;
        }

        public override void BindViewHolder(
            ElementSelectableLargeIconViewModel viewModel
        ) => _elementView.SetUp(viewModel);
    }
}
