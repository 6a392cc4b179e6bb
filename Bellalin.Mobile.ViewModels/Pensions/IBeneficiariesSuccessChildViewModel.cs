using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    /// <summary>
    /// Contract for a beneficiaries success screen. SetUp takes a done command that takes a string
    /// and a close command, matching the DoneCommand and CloseCommand properties. The screen also
    /// exposes a done action and header image data.
    /// </summary>
    public interface IBeneficiariesSuccessChildViewModel
    {
        ElementActionViewModel DoneActionViewModel { get; }

        IAsyncCommand CloseCommand { get; }

        IAsyncCommand<string> DoneCommand { get; }

        ImageData HeaderImageData { get; }

        void SetUp(IAsyncCommand<string> doneCommand, IAsyncCommand closeCommand);
    }
}
