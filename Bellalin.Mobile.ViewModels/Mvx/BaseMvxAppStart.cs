/*
 * Abstract MvvmCross app start that asks subclasses for the first screen type, navigates to it and
 * announces the start on the event bus. NavigateToFirstViewModel blocks until
 * GetFirstViewModelType completes, then accepts only types assignable to BaseViewModel.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Mvx.App;
using Bellalin.Mobile.Models.Events;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Bellalin.Mobile.ViewModels.Mvx
{
    public abstract class BaseMvxAppStart<TApplication> : MvxAppStart where TApplication : BaseMvxApplication
    {
        private readonly IEventBusPublisher _eventBusPublisher;

        protected BaseMvxAppStart(IMvxApplication app, IMvxNavigationService navigationService, IEventBusPublisher eventBusPublisher)
            : base(app, navigationService)
        {
            _eventBusPublisher = eventBusPublisher;
        }

        protected override Task NavigateToFirstViewModel(object hint = null)
        {
            var type = GetFirstViewModelType().GetAwaiter().GetResult();

            // A null type or one that is not a BaseViewModel fails IsAssignableFrom and throws
            // AppStartException, so AppStartedEvent is published only after a navigation request
            // was made.
            if (typeof(BaseViewModel).IsAssignableFrom(type))
            {
                NavigationService.Navigate(type);

                _eventBusPublisher.PublishEvent(new AppStartedEvent());
            }
            else
                throw new AppStartException($"Type returned from GetFirstViewModelType isn't a view model: {type}.");

            return Task.CompletedTask;
        }

        protected abstract Task<Type> GetFirstViewModelType();
    }
}
