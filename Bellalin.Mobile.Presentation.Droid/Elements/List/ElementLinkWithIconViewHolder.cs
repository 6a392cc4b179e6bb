/*
 * Binds a link-with-icon element in a list. Each bind passes the view model to the SetUp of the
 * view stored by the constructor.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementLinkWithIconViewHolder : BaseViewHolder<ElementLinkWithIconViewModel>
    {
        private readonly ElementLinkWithIconView _elementLinkWithIconView;
        public ElementLinkWithIconViewHolder(ElementLinkWithIconView view) : base(view)
        {
            _elementLinkWithIconView = view;
        }

        public override void BindViewHolder(ElementLinkWithIconViewModel dataSource) => _elementLinkWithIconView.SetUp(dataSource);
    }
}
