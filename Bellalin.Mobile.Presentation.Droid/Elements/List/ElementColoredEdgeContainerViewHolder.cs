/*
 * Binds a colored-edge container element in a list. The constructor stores the same view it passes
 * to the base holder, and every bind forwards the view model unchanged to that view's SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementColoredEdgeContainerViewHolder : BaseViewHolder<ElementColoredEdgeContainerViewModel>
    {
        private readonly ElementColoredEdgeContainerView _elementInputFormActionView;

        public ElementColoredEdgeContainerViewHolder(ElementColoredEdgeContainerView view)
            : base(view)
        {
            _elementInputFormActionView = view;
        }

        public override void BindViewHolder(ElementColoredEdgeContainerViewModel dataSource) => _elementInputFormActionView.SetUp(
                dataSource);
    }
}
