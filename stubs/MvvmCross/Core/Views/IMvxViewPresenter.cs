// Stand-in for MvvmCross (not served here): the platform presenter that shows a view for a view-model
// request (on Android: starts the activity) and closes it again.
using System.Threading.Tasks;
using MvvmCross.ViewModels;

namespace MvvmCross.Views
{
    public interface IMvxViewPresenter
    {
        Task<bool> Show(MvxViewModelRequest request);

        Task<bool> Close(IMvxViewModel viewModel);
    }
}
