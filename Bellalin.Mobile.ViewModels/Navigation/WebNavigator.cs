/*
 * Opens URLs externally, inside the app, or as app links, all with the same two steps. Each method
 * first reads the last completed navigation record synchronously. When the record names a view
 * model type, it publishes a WebNavigationEvent carrying that type name, the URI and the
 * navigation kind. It then queues the URI invocation on the main thread. The app-link variant
 * reports its event as External.
 */
using System;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.Components.UriInvocation;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.ViewModels.Navigation
{
    public class WebNavigator : IWebNavigator
    {
        private readonly IUriComponent _uriComponent;
        private readonly IBasicRepository<LastCompletedNavigationRecord> _navigationRepo;
        private readonly IEventBusPublisher _eventBusPublisher;
        private readonly IMainThreadComponent _mainThreadComponent;

        public WebNavigator(
            IUriComponent uriComponent,
            IBasicRepository<LastCompletedNavigationRecord> navigationRepo,
            IEventBusPublisher eventBusPublisher,
            IMainThreadComponent mainThreadComponent)
        {
            _uriComponent = uriComponent;
            _navigationRepo = navigationRepo;
            _eventBusPublisher = eventBusPublisher;
            _mainThreadComponent = mainThreadComponent;
        }

        public void OpenUrlExternally(string url)
        {
            // Blocks the caller until the repository answers. A missing record, a missing view
            // model type or a null publisher only skips the event, and navigation still happens.
            var viewModelRecord = _navigationRepo.Get<LastCompletedNavigationRecord>().GetAwaiter().GetResult();

            if (viewModelRecord?.ViewModelType != null)
            {
                _eventBusPublisher?.PublishEvent(new WebNavigationEvent(viewModelRecord.ViewModelType.Name, new Uri(url), WebNavigationType.External));
            }

            // The Uri is built again inside the lambda. An unparsable url therefore throws at the
            // event step when a record exists, and otherwise throws later on the main thread.
            _mainThreadComponent.RunOnMainThread(() => _uriComponent.InvokeUriExternally(new Uri(url)));
        }

        public void OpenUrlInternally(string url)
        {
            var viewModelRecord = _navigationRepo.Get<LastCompletedNavigationRecord>().GetAwaiter().GetResult();

            if (viewModelRecord?.ViewModelType != null)
            {
                _eventBusPublisher?.PublishEvent(new WebNavigationEvent(viewModelRecord.ViewModelType.Name, new Uri(url), WebNavigationType.Internal));
            }

            _mainThreadComponent.RunOnMainThread(() => _uriComponent.InvokeUriInternally(new Uri(url)));
        }

        public void OpenAppUrlExternally(string url)
        {
            var viewModelRecord = _navigationRepo.Get<LastCompletedNavigationRecord>().GetAwaiter().GetResult();

            if (viewModelRecord?.ViewModelType != null)
            {
                _eventBusPublisher?.PublishEvent(new WebNavigationEvent(viewModelRecord.ViewModelType.Name, new Uri(url), WebNavigationType.External));
            }

            _mainThreadComponent.RunOnMainThread(() => _uriComponent.InvokeAppUriExternally(new Uri(url)));
        }
    }
}
