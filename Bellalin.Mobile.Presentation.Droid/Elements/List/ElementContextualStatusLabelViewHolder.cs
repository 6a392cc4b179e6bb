/*
 * Binds a contextual status label element in a list. The typed view kept at construction receives
 * each new view model through SetUp, and the holder keeps no other state.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementContextualStatusLabelViewHolder : BaseViewHolder<ElementContextualStatusLabelViewModel>
    {
        private readonly ElementContextualStatusLabelView _elementContextualStatusLabelView;
        public ElementContextualStatusLabelViewHolder(ElementContextualStatusLabelView view) : base(view)
        {
            _elementContextualStatusLabelView = view;
        }

        public override void BindViewHolder(ElementContextualStatusLabelViewModel dataSource) => _elementContextualStatusLabelView.SetUp(dataSource);
    }
}
