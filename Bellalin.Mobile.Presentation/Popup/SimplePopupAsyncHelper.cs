/*
 * Turns the callback-based DismissProgress into an awaitable task by blocking a thread-pool thread
 * on an AutoResetEvent until the presenter's completion callback sets it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Presentation.Popup
{
    /// <summary>
    /// An async helper for the simple popup.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SimplePopupAsyncHelper : ISimplePopupAsyncHelper
    {
        public Task DismissProgressAsync(ISimplePopupPresenter popupPresenter) => Task.Run(() =>
        {
            AutoResetEvent complete = new AutoResetEvent(initialState: false);

            popupPresenter.DismissProgress(() => complete.Set());

            // Returns at once if the callback already ran, because the event stays signalled until
            // a wait consumes it.
            complete.WaitOne();
        });
    }
}
