// Stand-in for MvvmCross (not served here): navigation by view-model type. It finds the view in the views
// container, makes and prepares the view model, and hands the request to the platform presenter.
using System;
using System.Threading.Tasks;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace MvvmCross.Navigation
{
    public interface IMvxNavigationService
    {
        Task<bool> Navigate(Type viewModelType);

        Task<bool> Navigate<TParameter>(Type viewModelType, TParameter param);

        Task<bool> Navigate(IMvxViewModel viewModel);

        Task<bool> Navigate<TViewModel>() where TViewModel : IMvxViewModel;

        Task<bool> Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : IMvxViewModel<TParameter>;

        Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param) where TViewModel : IMvxViewModel<TParameter, TResult>;

        Task<bool> Close(IMvxViewModel viewModel);

        Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result);
    }

    public class MvxNavigationService : IMvxNavigationService
    {
        private readonly IMvxViewModelLoader _viewModelLoader;
        private readonly IMvxViewsContainer _viewsContainer;

        public MvxNavigationService(IMvxViewModelLoader viewModelLoader, IMvxViewsContainer viewsContainer)
        {
            _viewModelLoader = viewModelLoader;
            _viewsContainer = viewsContainer;
        }

        /// <summary>The platform presenter, looked up when first needed (setup registers it after this service).</summary>
        protected virtual IMvxViewPresenter Presenter => Mvx.IoCProvider.Resolve<IMvxViewPresenter>();

        public Task<bool> Navigate(Type viewModelType)
        {
            EnsureViewExists(viewModelType);
            var viewModel = _viewModelLoader.LoadViewModel(new MvxViewModelRequest(viewModelType));
            return Show(viewModel);
        }

        public Task<bool> Navigate<TParameter>(Type viewModelType, TParameter param)
        {
            EnsureViewExists(viewModelType);
            var viewModel = _viewModelLoader.LoadViewModel(new MvxViewModelRequest(viewModelType), param);
            return Show(viewModel);
        }

        public Task<bool> Navigate(IMvxViewModel viewModel)
        {
            EnsureViewExists(viewModel.GetType());
            return Show(viewModel);
        }

        public Task<bool> Navigate<TViewModel>() where TViewModel : IMvxViewModel
            => Navigate(typeof(TViewModel));

        public Task<bool> Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : IMvxViewModel<TParameter>
            => Navigate(typeof(TViewModel), param);

        /// <summary>Completes with the result given to Close(viewModel, result); canceled if the view goes without one.</summary>
        public async Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param) where TViewModel : IMvxViewModel<TParameter, TResult>
        {
            EnsureViewExists(typeof(TViewModel));
            var viewModel = (TViewModel)_viewModelLoader.LoadViewModel(new MvxViewModelRequest(typeof(TViewModel)), param);
            var closeCompletionSource = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
            viewModel.CloseCompletionSource = closeCompletionSource;

            if (!await Show(viewModel))
                return default;

            var result = await closeCompletionSource.Task;
            return result is TResult typed ? typed : default;
        }

        public Task<bool> Close(IMvxViewModel viewModel) => Presenter.Close(viewModel);

        public async Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result)
        {
            // The result is set first: closing the view destroys it, which would cancel a pending result.
            viewModel.CloseCompletionSource?.TrySetResult(result);
            return await Presenter.Close(viewModel);
        }

        private void EnsureViewExists(Type viewModelType) => _viewsContainer.GetViewType(viewModelType);

        private Task<bool> Show(IMvxViewModel viewModel)
            => Presenter.Show(new MvxViewModelInstanceRequest(viewModel));
    }
}
