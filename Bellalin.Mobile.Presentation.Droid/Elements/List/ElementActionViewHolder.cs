/*
 * Recycler view holder that keeps the action view it was created with and binds each action view
 * model to that view.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementActionViewHolder : BaseViewHolder<ElementActionViewModel>
    {
        private readonly ElementActionView _elementActionView;

        public ElementActionViewHolder(ElementActionView view) : base(view)
        {
            _elementActionView = view;
        }

        /// <summary>
        /// Binding only hands the view model to the view's SetUp.
        /// </summary>
        public override void BindViewHolder(ElementActionViewModel dataSource) => _elementActionView.SetUp(dataSource);
    }
}
