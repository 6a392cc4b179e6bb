/*
 * Binds a timeline element in a list by forwarding each view model to the SetUp of the view stored
 * at construction.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementTimelineViewHolder : BaseViewHolder<ElementTimelineViewModel>
    {
        private readonly ElementTimelineView _elementTimelineView;

        public ElementTimelineViewHolder(ElementTimelineView view) : base(view)
        {
            _elementTimelineView = view;
        }

        public override void BindViewHolder(ElementTimelineViewModel viewModel) => _elementTimelineView.SetUp(viewModel);
    }
}
