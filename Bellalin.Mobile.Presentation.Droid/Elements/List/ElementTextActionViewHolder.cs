/*
 * Binds a text action element in a list. Each bound view model goes straight to the SetUp of the
 * view kept from construction.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementTextActionViewHolder : BaseViewHolder<ElementTextActionViewModel>
    {
        private readonly ElementTextActionView _elementTextActionView;

        public ElementTextActionViewHolder(ElementTextActionView view) : base(view)
        {
            _elementTextActionView = view;
        }

        public override void BindViewHolder(ElementTextActionViewModel dataSource) => _elementTextActionView.SetUp(dataSource);
    }
}
