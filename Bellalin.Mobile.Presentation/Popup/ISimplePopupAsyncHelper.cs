using System.Threading.Tasks;

namespace Bellalin.Mobile.Presentation.Popup
{
    /// <summary>
    /// An async helper for the simple popup.
    /// </summary>
    public interface ISimplePopupAsyncHelper
    {
        /// <summary>
        /// Completes once the presenter reports that the progress popup has been dismissed.
        /// </summary>
        Task DismissProgressAsync(ISimplePopupPresenter popupPresenter);
    }
}
