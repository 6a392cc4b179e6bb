/*
 * Simulates passive location monitoring by replaying points from a JSON file as region-left
 * events. Start loads the file into a queue, sets IsLocating and starts a timer whose interval is
 * the configured region-left interval in milliseconds. Each tick publishes one
 * PassiveGpsLocatorLeftRegionEvent for the next point, and an empty queue stops the timer and
 * clears IsLocating. It reads only the JSON file and does its work synchronously before returning
 * a completed task.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Timer;
using Bellalin.Mobile.Components.Gps.Locator;
using Bellalin.Mobile.Components.Gps.Models;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Location;

namespace Bellalin.Mobile.Components.Gps.File
{
    public class FilePassiveGpsLocator : IPassiveGpsLocator
    {
        private const string PointsJsonName = "PointsPassive.json";

        private Queue<Location> _locations;
        private readonly PassiveLocationMonitoringConfiguration _locationConfiguration;
        private readonly IFileLocator _fileLocator;
        private readonly IEventBusPublisher _eventPublisher;
        private readonly ITimer _timer;

        public GpsAvailability GpsAvailability =>
            PointsJsonExists ? GpsAvailability.Present : GpsAvailability.NotPresent;
        private bool PointsJsonExists => _fileLocator.PointsJsonExists(PointsJsonName);

        /// <summary>
        /// True from a successful Start until Stop, including the automatic stop when the points
        /// run out.
        /// </summary>
        public bool IsLocating { get; private set; }

        public FilePassiveGpsLocator(PassiveLocationMonitoringConfiguration locationConfiguration, IFileLocator fileLocator, IEventBusPublisher eventPublisher, ITimer timer)
        {
            _locationConfiguration = locationConfiguration;
            
            _fileLocator = fileLocator;
            _eventPublisher = eventPublisher;
            _timer = timer;
        }

        public Task Start()
        {
            Queue<Location> locations = null;
            if (PointsJsonExists)
            {
                locations = _fileLocator.GetPointsFromJson(PointsJsonName);
            }

            // Null only when the file is absent; an unreadable file gives an empty queue, so
            // locating starts and then ends on the first tick.
            if (locations == null)
            {
                _eventPublisher.PublishEvent(new LocationErrorEvent(LocationErrorCode.FileNotFound));
                return Task.CompletedTask;
            }

            IsLocating = true;
            _locations = locations;

            // Converts seconds to milliseconds, so 30 seconds becomes a 30000 ms interval between
            // events.
            _timer.Start(_locationConfiguration.RegionLeftIntervalInSeconds * 1000, DispatchLocation, true);
            return Task.CompletedTask;
        }

        public Task Stop()
        {
            _timer.Stop();
            IsLocating = false;
            return Task.CompletedTask;
        }

        private void DispatchLocation()
        {
            Logger.Log($"Number of points remaining: {_locations.Count}");

            if (_locations.Any())
            {
                PublishRegionLeftEvent(_locations.Dequeue());
            }
            else
            {
                // Stop does its work synchronously and returns a completed task, so ignoring that
                // task loses nothing; it also sets IsLocating to false.
                Stop();
            }
        }

        private void PublishRegionLeftEvent(Location location) =>
            _eventPublisher.PublishEvent(new PassiveGpsLocatorLeftRegionEvent
            {
                Location = location
            });
    }
}
