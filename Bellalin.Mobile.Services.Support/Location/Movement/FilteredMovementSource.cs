/*
 * Turns incoming location events into movement events. Start subscribes to location and
 * location-error events on the event bus and then starts the GPS locator. Stop disposes those
 * subscriptions and stops the locator, and each does nothing when already in the requested state.
 * Each location yields two movements, published together: one chained to earlier filtered
 * movements and passed through the filter, and one chained only to raw movements.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Components.Gps.Locator;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Services.Support.Location.Movement.Builder;
using Bellalin.Mobile.Services.Support.Location.Movement.Filter;

namespace Bellalin.Mobile.Services.Support.Location.Movement
{
    public class FilteredMovementSource : IFilteredMovementSource
    {
        public bool IsRunning { get; private set; }

        /// <summary>
        /// Last filtered and last unfiltered movements, kept apart so each chain derives its values
        /// from its own predecessor; Stop does not clear them, so a restart continues both chains.
        /// </summary>
        private Models.Location.Movement _previousFilteredMovement;
        private Models.Location.Movement _previousUnfilteredMovement;

        private IDisposable _locationReceivedToken;
        private IDisposable _locationErrorToken;

        private readonly IActiveGpsLocator _gpsLocator;
        private readonly IMovementBuilder _movementBuilder;
        private readonly IMovementFilter _movementFilter;
        private readonly IEventBus _eventBus;
        private readonly IEventBusPublisher _eventPublisher;

        public FilteredMovementSource(IActiveGpsLocator gpsLocator, IMovementBuilder movementBuilder,
            IMovementFilter movementFilter, IEventBus eventBus, IEventBusPublisher eventPublisher)
        {
            _gpsLocator = gpsLocator;
            _movementBuilder = movementBuilder;
            _movementFilter = movementFilter;
            _eventBus = eventBus;
            _eventPublisher = eventPublisher;
        }

        public void Start()
        {
            if (!IsRunning)
            {
                IsRunning = true;

                _locationReceivedToken =
                    _eventBus.ConnectAsyncSequence<LocationReceivedEvent>(OnLocationReceived);

                _locationErrorToken = _eventBus.ConnectAsyncSequence<LocationErrorEvent>(OnLocationError);

                _gpsLocator.Start();
            }
        }

        public void Stop()
        {
            if (IsRunning)
            {
                IsRunning = false;

                _locationReceivedToken?.Dispose();
                _locationErrorToken?.Dispose();

                _gpsLocator.Stop();
            }
        }

        private Task OnLocationReceived(LocationReceivedEvent locationReceievedEvent)
        {
            var location = locationReceievedEvent.Location;

            // Built against the previous filtered movement, so linear acceleration compares
            // against the smoothed earlier speed rather than the raw one.
            var unfilteredMovement = _movementBuilder.BuildMovement(location, _previousFilteredMovement);
            var filteredMovement = _movementFilter.Apply(unfilteredMovement);
            var nonFilteredMovement = _movementBuilder.BuildMovement(location, _previousUnfilteredMovement);

            var @event = new MovementCreatedEvent(filteredMovement, nonFilteredMovement);

            _eventPublisher.PublishEvent(@event);

            // Saved after publishing so that the next location chains to these movements.
            _previousFilteredMovement = filteredMovement;
            _previousUnfilteredMovement = nonFilteredMovement;

            return Task.CompletedTask;
        }

        /// <summary>
        /// Forwards the location error code unchanged in a MovementErrorEvent and leaves all
        /// movement state untouched.
        /// </summary>
        private Task OnLocationError(LocationErrorEvent locationErrorEvent)
        {
            var eEvent = new MovementErrorEvent(locationErrorEvent.LocationErrorCode);
            _eventPublisher.PublishEvent(eEvent);

            return Task.CompletedTask;
        }
    }
}
