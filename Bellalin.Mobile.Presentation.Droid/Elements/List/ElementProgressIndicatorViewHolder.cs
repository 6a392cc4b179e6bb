/*
 * Binds a progress indicator element in a list. The typed view kept at construction receives each
 * bound view model through SetUp, and nothing else is held.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementProgressIndicatorViewHolder : BaseViewHolder<ElementProgressIndicatorViewModel>
    {
        private readonly ElementProgressIndicatorView _elementProgressIndicatorView;

        public ElementProgressIndicatorViewHolder(ElementProgressIndicatorView view) : base(view)
        {
            _elementProgressIndicatorView = view;
        }

        public override void BindViewHolder(ElementProgressIndicatorViewModel dataSource) => _elementProgressIndicatorView.SetUp(dataSource);
    }
}
