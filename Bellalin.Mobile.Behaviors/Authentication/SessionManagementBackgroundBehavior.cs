/*
 * Drives an inactivity timeout for the session from view life-cycle events received on the event
 * bus. A Visible event resumes the timer and checks for expiry, a Disappearing event pauses it,
 * and each user interaction restarts the countdown with SessionExpiryAction as its callback.
 * SessionExpiryAction also runs directly when a view becomes visible and a stored app user with a
 * username exists but no customer does. It ends the session and, only when a customer is stored,
 * publishes a timeout event, records session metadata and starts a logout.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Timer;
using Bellalin.Mobile.Behaviors.Background;
using Bellalin.Mobile.Behaviors.Logout;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Behaviors.Authentication
{
    using Customer = Bellalin.Mobile.Models.Customer.Customer;
    public class SessionManagementBackgroundBehavior : IBackgroundBehavior
    {
        private readonly ILogoutBehavior _logoutBehavior;
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly IBasicRepository<AppUser> _appUserRepository;
        /// <summary>
        /// One shared timer: the Pause, Resume, ResetSession and EndSession calls from every
        /// handler below act on the same session state.
        /// </summary>
        private readonly ISessionTimer _sessionTimer;
        private readonly IEventBusPublisher _eventBusPublisher;
        private readonly IDiagnosticsTracker _diagnosticsTracker;

        public SessionManagementBackgroundBehavior(
            ILogoutBehavior logoutBehavior,
            IBasicRepository<Customer> customerRepository,
            IBasicRepository<AppUser> appUserRepository,
            ISessionTimer sessionTimer,
            IEventBusPublisher eventBusPublisher,
            IDiagnosticsTracker diagnosticsTracker)
        {
            _logoutBehavior = logoutBehavior;
            _customerRepository = customerRepository;
            _appUserRepository = appUserRepository;
            _sessionTimer = sessionTimer;
            _eventBusPublisher = eventBusPublisher;
            _diagnosticsTracker = diagnosticsTracker;
        }

        public void AttachToBus(IEventBus eventBus, Action<IBackgroundBehavior> onDetach)
        {
            eventBus.ConnectAsyncSequence<ViewLifeCycleEvent>(OnViewLifeCycleEvent);
        }

        private async Task OnViewLifeCycleEvent(ViewLifeCycleEvent viewLifeCycleEvent)
        {
            // Only these three stages are handled; any other stage falls through the switch and
            // leaves the timer untouched.
            switch (viewLifeCycleEvent.ViewLifeCycleStage)
            {
                case ViewLifeCycleStage.Visible:
                    await OnVisibleEvent();
                    break;
                case ViewLifeCycleStage.Disappearing:
                    OnDisappearingEvent();
                    break;
                case ViewLifeCycleStage.InteractionReceived:
                    OnInteractionReceivedEvent();
                    break;
            }
        }

        private async Task OnVisibleEvent()
        {
            // The timer is resumed and checked for expiry first, so that IsSessionActive below
            // reflects the result of that check.
            _sessionTimer.Resume();
            _sessionTimer.CheckSessionExpiry();

            if (_sessionTimer.IsSessionActive())
            {
                var customer = await _customerRepository.Get<Customer>();
                var appUser = await _appUserRepository.Get<AppUser>();

                // With a stored customer the countdown restarts. Without one, a stored username
                // alone still triggers the expiry action, which then ends the session but
                // publishes nothing because it finds no customer.
                if (customer != null)
                {
                    _sessionTimer.ResetSession(SessionExpiryAction);
                }
                else
                {
                    // The stored AppUser may be null, so it is checked before its username.
                    if (appUser != null && appUser.Username.IsNotNullOrWhitespace())
                    {
                        SessionExpiryAction();
                    }
                }
            }
        }

        private void OnDisappearingEvent()
        {
            _sessionTimer.Pause();
        }

        private void OnInteractionReceivedEvent()
        {
            // Each interaction restarts the countdown, so expiry needs a full period with no
            // interaction.
            _sessionTimer.ResetSession(SessionExpiryAction);
        }

        private void SessionExpiryAction()
        {
            // The session ends before the customer lookup, so the timer stops whether or not a
            // customer is found.
            _sessionTimer.EndSession();

            // This method is a void timer callback, so the repository read is waited on here
            // rather than awaited.
            var customer = _customerRepository.Get<Customer>().GetAwaiter().GetResult();
            
            if (customer != null)
            {
                _eventBusPublisher.PublishEvent(new SessionTimeoutEvent());

                var sessionMetaDataTracker = _diagnosticsTracker.GetSessionMetaDataTracker();
                // The key names this method and the value "true" marks in the diagnostics metadata
                // that the session ended by timeout.
                sessionMetaDataTracker.AddMetaDataToSession("SessionManagementBackgroundBehavior.SessionExpiryAction", "true");

                // Logout is started without being awaited, so this method returns before logout
                // completes.
                _logoutBehavior.Logout(false).ConfigureAwait(false);
            }
        }
    }
}
