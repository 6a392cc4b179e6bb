/*
 * A list view holder that keeps its ElementSegmentedControlView in a field. Each bind calls the
 * view's SetUp with the row's ElementSegmentedControlViewModel, so the display follows the most
 * recently bound model.
 */
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementSegmentedControlViewHolder :
        BaseViewHolder<ElementSegmentedControlViewModel>
    {
        private readonly ElementSegmentedControlView _elementView;

        public ElementSegmentedControlViewHolder(ElementSegmentedControlView view)
            : base(view)
        {
            _elementView = view;
        }

        public override void BindViewHolder(
            ElementSegmentedControlViewModel dataSource
        ) => _elementView.SetUp(dataSource);
    }
}
