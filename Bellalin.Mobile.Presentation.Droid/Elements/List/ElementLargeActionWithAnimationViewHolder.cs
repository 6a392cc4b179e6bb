/*
 * Recycler view holder that keeps the large action with animation view it was created with and
 * binds each matching view model to that view through SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementLargeActionWithAnimationViewHolder : BaseViewHolder<ElementLargeActionWithAnimationViewModel>
    {
        private readonly ElementLargeActionWithAnimationView _elementLargeActionWithAnimationView;

        public ElementLargeActionWithAnimationViewHolder(ElementLargeActionWithAnimationView view) : base(view)
        {
            _elementLargeActionWithAnimationView = view;
        }

        /// <summary>
        /// Binding only hands the view model to the view's SetUp.
        /// </summary>
        public override void BindViewHolder(ElementLargeActionWithAnimationViewModel dataSource) => _elementLargeActionWithAnimationView.SetUp(dataSource);
    }
}
