using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Preferences
{
    /// <summary>
    /// Contract for a paperless preferences screen. Initialize takes the model asynchronously and
    /// Elements lists the rows. Two flags control whether saving is visible and enabled, and
    /// SavePreferencesCommand is the save command. Dispose is declared directly, not inherited from
    /// IDisposable.
    /// </summary>
    public interface IPaperlessPreferencesOperation : IViewModelOperation
    {
        Task Initialize(PaperlessPreferencesOperationModel operationModel);

        void Dispose();

        IList<ElementViewModel> Elements { get; }

        bool IsSaveEnabled { get; }

        bool IsSaveVisible { get; }

        IAsyncCommand SavePreferencesCommand { get; }
    }
}
