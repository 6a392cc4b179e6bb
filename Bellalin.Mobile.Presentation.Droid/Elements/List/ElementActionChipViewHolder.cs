/*
 * Recycler view holder that keeps the action chip view it was created with and binds each chip
 * view model to that view.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementActionChipViewHolder: BaseViewHolder<ElementActionChipViewModel>
    {
        private readonly ElementActionChipView _elementActionChipView;

        public ElementActionChipViewHolder(ElementActionChipView view) : base(view)
        {
            _elementActionChipView = view;
        }

        /// <summary>
        /// Binding only hands the view model to the view's SetUp.
        /// </summary>
        public override void BindViewHolder(ElementActionChipViewModel dataSource) => _elementActionChipView.SetUp(dataSource);
    }
}
