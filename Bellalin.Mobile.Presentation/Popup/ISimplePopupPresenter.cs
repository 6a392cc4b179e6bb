using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Presentation.Popup.ViewModels;

namespace Bellalin.Mobile.Presentation.Popup
{
    /// <summary>
    /// Shows and dismisses alerts, element-based alerts and the progress popup over the current
    /// screen. Only one alert and one progress popup are shown at a time.
    /// </summary>
    public interface ISimplePopupPresenter
    {
        /// <summary>
        /// Shows an alert, dismissing any alert already showing.
        /// </summary>
        void ShowAlert(AlertViewModel viewModel);

        void DismissAlert();

        void ShowElementBasedAlert(ElementBasedAlertViewModel viewModel);

        /// <summary>
        /// Completes once the element-based alert has been dismissed.
        /// </summary>
        Task DismissElementBasedAlertAsync();

        /// <summary>
        /// Shows the progress popup, or updates its texts when it is already showing.
        /// </summary>
        void ShowProgress(string progressText, string progressHeaderText = null);

        /// <summary>
        /// Completes once the progress popup is showing.
        /// </summary>
        Task ShowProgressAsync(string progressText, string progressHeaderText = null);

        /// <summary>
        /// Dismisses the progress popup; the completion handler runs in every case, even when no
        /// popup was showing.
        /// </summary>
        void DismissProgress(Action completionHandler = null);

        /// <summary>
        /// Completes once the progress popup has been dismissed.
        /// </summary>
        Task DismissProgressAsync();
    }
}
