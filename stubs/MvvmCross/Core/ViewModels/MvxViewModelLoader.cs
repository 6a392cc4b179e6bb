// Stand-in for MvvmCross (not served here): makes view models through the IoC provider and runs
// Prepare and Initialize on them.
using System;
using System.Threading.Tasks;
using MvvmCross.IoC;

namespace MvvmCross.ViewModels
{
    public interface IMvxViewModelLoader
    {
        IMvxViewModel LoadViewModel(MvxViewModelRequest request);

        IMvxViewModel LoadViewModel<TParameter>(MvxViewModelRequest request, TParameter param);
    }

    public class MvxViewModelLoadException : Exception
    {
        public MvxViewModelLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        /// <summary>
        /// MvvmCross picks a view-model locator for the request and can reload saved state; this
        /// stub always builds the type through the IoC provider and runs only Prepare and
        /// Initialize.
        /// </summary>
        public IMvxViewModel LoadViewModel(MvxViewModelRequest request)
        {
            if (request is MvxViewModelInstanceRequest instanceRequest && instanceRequest.ViewModelInstance != null)
                return instanceRequest.ViewModelInstance;

            var viewModel = Construct(request.ViewModelType);
            viewModel.Prepare();
            StartInitialize(viewModel);
            return viewModel;
        }

        public IMvxViewModel LoadViewModel<TParameter>(MvxViewModelRequest request, TParameter param)
        {
            if (request is MvxViewModelInstanceRequest instanceRequest && instanceRequest.ViewModelInstance != null)
                return instanceRequest.ViewModelInstance;

            var viewModel = Construct(request.ViewModelType);
            viewModel.Prepare();
            if (viewModel is IMvxViewModel<TParameter> withParameter)
                withParameter.Prepare(param);
            StartInitialize(viewModel);
            return viewModel;
        }

        private static IMvxViewModel Construct(Type viewModelType)
        {
            try
            {
                return (IMvxViewModel)Mvx.IoCProvider.IoCConstruct(viewModelType);
            }
            catch (Exception e)
            {
                throw new MvxViewModelLoadException($"Failed to construct and initialize ViewModel for type {viewModelType} from locator", e);
            }
        }

        /// <summary>Initialize is started here and runs on while the view is shown; its task is kept on the view model.</summary>
        private static void StartInitialize(IMvxViewModel viewModel)
        {
            try
            {
                viewModel.InitializeTask = viewModel.Initialize() ?? Task.CompletedTask;
            }
            catch (Exception e)
            {
                viewModel.InitializeTask = Task.FromException(e);
            }
        }
    }
}
