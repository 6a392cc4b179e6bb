/*
 * Binds a contextual notification element in a list. The view passed to the base holder is also
 * kept in a typed field, so each bind can call its SetUp with the view model.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementContextualNotificationViewHolder : BaseViewHolder<ElementContextualNotificationViewModel>
    {
        private readonly ElementContextualNotificationView _elementContextualNotificationView;
        public ElementContextualNotificationViewHolder(ElementContextualNotificationView view) : base(view)
        {
            _elementContextualNotificationView = view;
        }

        public override void BindViewHolder(ElementContextualNotificationViewModel dataSource) => _elementContextualNotificationView.SetUp(dataSource);
    }
}
