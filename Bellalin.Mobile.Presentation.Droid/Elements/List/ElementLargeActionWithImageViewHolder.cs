/*
 * Recycler view holder that keeps the large action with image view it was created with and binds
 * each matching view model to that view.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementLargeActionWithImageViewHolder : BaseViewHolder<ElementLargeActionWithImageViewModel>
    {
        private readonly ElementLargeActionWithImageView _elementLargeActionWithImageView;

        public ElementLargeActionWithImageViewHolder(ElementLargeActionWithImageView view) : base(view)
        {
            _elementLargeActionWithImageView = view;
        }

        /// <summary>
        /// Binding only hands the view model to the view's SetUp.
        /// </summary>
        public override void BindViewHolder(ElementLargeActionWithImageViewModel dataSource) => _elementLargeActionWithImageView.SetUp(dataSource);
    }
}
