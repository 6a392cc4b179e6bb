/*
 * Binds a progress element in a list by passing each view model to the SetUp of the view kept from
 * construction.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementProgressViewHolder : BaseViewHolder<ElementProgressViewModel>
    {
        private readonly ElementProgressView _elementProgressView;

        public ElementProgressViewHolder(ElementProgressView view) : base(view)
        {
            _elementProgressView = view;
        }

        public override void BindViewHolder(ElementProgressViewModel dataSource) => _elementProgressView.SetUp(dataSource);
    }
}
