/*
 * Simulates an active GPS by replaying recorded positions from an external points file, using the
 * XML file if it exists and otherwise the JSON file. GetCurrentLocation reads the file on a
 * background task and returns its last point. Start loads the whole file into a queue, then a
 * timer calls DispatchLocation every 10 ms; each call publishes one LocationReceivedEvent for the
 * next dequeued point, and the timer stops once the queue is empty. A failed XML read, or the
 * absence of both files, is reported as a LocationErrorEvent.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Timer;
using Bellalin.Mobile.Components.Gps.Locator;
using Bellalin.Mobile.Components.Gps.Models;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Location;

namespace Bellalin.Mobile.Components.Gps.File
{
    public class FileGpsLocator : IActiveGpsLocator
    {
        private const string PointsFileName = "Points.xml";
        private const string PointsJsonName = "Points.json";
        /// <summary>
        /// Interval in milliseconds between published points.
        /// </summary>
        private const int LocationDispatchIntervalMillis = 10;

        private Queue<Location> _locations;
        private readonly IFileLocator _fileLocator;
        private readonly IEventBusPublisher _eventPublisher;
        private readonly ITimer _timer;

        /// <summary>
        /// Present if either file exists; each read of this property asks the resource loader
        /// again.
        /// </summary>
        public GpsAvailability GpsAvailability =>
            PointsFileExists || PointsJsonExists ? GpsAvailability.Present : GpsAvailability.NotPresent;

        private bool PointsFileExists => _fileLocator.PointsXmlExists(PointsFileName);
        private bool PointsJsonExists => _fileLocator.PointsJsonExists(PointsJsonName);

        public FileGpsLocator(IFileLocator fileLocator, IEventBusPublisher eventPublisher, ITimer timer)
        {
            _fileLocator = fileLocator;
            _eventPublisher = eventPublisher;
            _timer = timer;
        }

        public Task<Location> GetCurrentLocation()
        {
            // The returned task completes only when the background read calls SetResult.
            var tcs = new TaskCompletionSource<Location>();

            Task.Run(() =>
            {
                Location location = null;
                if (PointsFileExists)
                {
                    var pointsFromXml = ReadPointsFromXml();
                    // Null when the XML read failed or the file has no entries; the last point is
                    // the latest one, because the loader sorts points by time.
                    location = pointsFromXml?.LastOrDefault();
                }
                else if (PointsJsonExists)
                {
                    var pointsFromJson = _fileLocator.GetPointsFromJson(PointsJsonName);
                    // The JSON reader returns an empty queue rather than null on failure, so this
                    // also gives null in that case.
                    location = pointsFromJson.LastOrDefault();
                }

                // The result is also null when neither file exists.
                tcs.SetResult(location);
            });

            return tcs.Task;
        }
        
        public void Start()
        {
            Task.Run(() =>
            {
                Queue<Location> locations = null;
                if (PointsFileExists)
                {
                    locations = ReadPointsFromXml();
                }
                else if (PointsJsonExists)
                {
                    locations = _fileLocator.GetPointsFromJson(PointsJsonName);
                }

                // Only a failed XML read or the absence of both files reaches this branch; an
                // unreadable JSON file gives an empty queue, which starts the timer and then stops
                // it on the first tick.
                if (locations == null)
                {
                    _eventPublisher.PublishEvent(new LocationErrorEvent(LocationErrorCode.FileNotFound));
                    return;
                }

                _locations = locations;
                // _locations must be set before the timer starts, because DispatchLocation reads
                // it on every tick.
                _timer.Start(LocationDispatchIntervalMillis, DispatchLocation, true);
            });
        }

        public void Stop() => _timer.Stop();

        /// <summary>
        /// Catches exceptions that the XML loader lets through, such as missing elements or values
        /// that can't be converted, and turns them into null.
        /// </summary>
        private Queue<Location> ReadPointsFromXml()
        {
            try
            {
                return _fileLocator.GetPointsFromXml(PointsFileName);
            }
            catch (System.Exception e)
            {
                Logger.Log($"Could not read points: {e.Message}");
                return null;
            }
        }

        private void DispatchLocation()
        {
            Logger.Log($"Number of points remaining: {_locations?.Count}");

            // Start only starts the timer after assigning a non-null queue, which this call relies
            // on.
            if (_locations.Any())
            {
                _eventPublisher.PublishEvent(new LocationReceivedEvent(_locations?.Dequeue()));
            }
            else
            {
                // An empty queue ends the replay by stopping the timer; no completion event is
                // published.
                Stop();
            }
        }
    }
}
