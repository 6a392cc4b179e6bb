/*
 * Abstract overlay screen that subclasses complete with an async primary command and an async
 * cancel command.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.Mvx.Overlay
{
    public abstract class BaseOverlayViewModel : BaseViewModel
    {
        public abstract IAsyncCommand PrimaryAction { get; }
        public abstract IAsyncCommand CancelAction { get; }
    }
}
