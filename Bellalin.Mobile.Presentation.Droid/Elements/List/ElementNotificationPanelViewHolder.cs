/*
 * Recycler view holder that keeps the notification panel view it was created with and binds each
 * panel view model to that view.
 */
using Bellalin.Mobile.Presentation.Droid.Elements.Notification;
using Bellalin.Mobile.Presentation.Elements.Notification;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementNotificationPanelViewHolder : BaseViewHolder<ElementNotificationPanelViewModel>
    {
        private readonly ElementNotificationPanelView _view;
        
        public ElementNotificationPanelViewHolder(ElementNotificationPanelView view) : base(view)
        {
            _view = view;
        }

        /// <summary>
        /// Binding only hands the view model to the view's SetUp.
        /// </summary>
        public override void BindViewHolder(ElementNotificationPanelViewModel dataSource) => _view.SetUp(dataSource);
    }
}
