/*
 * Loads recorded GPS points from external files through the resource loader and returns them as
 * time-ordered queues of Location. XML files are read as an Atom feed whose entries carry
 * data-service properties, and JSON files are deserialised as a list of Point. The two readers
 * fail differently: the XML reader returns null when the file is missing or the document can't be
 * loaded, and the JSON reader returns an empty queue. Errors while mapping XML elements to
 * locations are not caught here and reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Components.Gps.Models;
using Bellalin.Mobile.Components.Resource.Loader;
using Bellalin.Mobile.Models.Location;
using Newtonsoft.Json;


namespace Bellalin.Mobile.Components.Gps.File
{
    public class FileLocator : IFileLocator
    {
        private readonly IResourceLoader _resourceLoader;

        public FileLocator(IResourceLoader resourceLoader)
        {
            _resourceLoader = resourceLoader;
        }

        /// <summary>
        /// Both existence checks make the same loader call, so only the file name decides which
        /// file is checked.
        /// </summary>
        public bool PointsXmlExists(string pointsFileName) => _resourceLoader.CheckExternalFileExists(pointsFileName);

        public bool PointsJsonExists(string pointsFileName) => _resourceLoader.CheckExternalFileExists(pointsFileName);

        public Queue<Location> GetPointsFromXml(string pointsFileName)
        {
            XDocument pointsFile = null;

            if (PointsXmlExists(pointsFileName))
            {
                try
                {
                    using (var fileStream = _resourceLoader.GetExternalFileStream(pointsFileName))
                    using (var xmlReader = XmlReader.Create(fileStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                    {
                        pointsFile = XDocument.Load(xmlReader);
                    }
                }
                catch (Exception exception)
                {
                    Logger.Log($"Unable to parse GPS points file due to exception: {exception.Message}");
                }
            }
            else
            {
                Logger.Log($"Unable to find file: {pointsFileName}");
            }

            // ParseXmlLocations runs outside the try block, so a missing element or an
            // unconvertible value throws to the caller.
            return pointsFile == null ? null : ParseXmlLocations(pointsFile);
        }

        public Queue<Location> GetPointsFromJson(string pointsFileName)
        {
            var locations = new Queue<Location>();

            if (PointsJsonExists(pointsFileName))
            {
                try
                {
                    var serializedPoints = _resourceLoader.GetExternalFile(pointsFileName);
                    // If the file holds the JSON literal null, DeserializeObject returns null and
                    // Any throws; the catch then returns the initial empty queue.
                    var pointsFile = JsonConvert.DeserializeObject<List<Point>>(serializedPoints);
                    if (pointsFile.Any())
                    {
                        // The time format is chosen once, from the first point: if its Time parses
                        // as date text, every point uses DateTime.Parse; otherwise every Time is
                        // read as a tick count, so "636000000000000000" becomes new
                        // DateTime(636000000000000000). A later point in the other format throws,
                        // and the catch returns the empty queue.
                        var dateTimeParseAction = DateTime.TryParse(pointsFile.First().Time, out _) ?
                            (Func<string, DateTime>) DateTime.Parse :
                            s => new DateTime(long.Parse(s));

                        // For the unlikely chance that the points are not already ordered by time, re-ordered them here.
                        locations = new Queue<Location>(pointsFile.OrderBy(s => dateTimeParseAction(s.Time)).Select(p =>
                            new Location(
                                dateTimeParseAction(p.Time),
                                p.Latitude,
                                p.Longitude,
                                null,
                                p.GpsAccuracy,
                                p.Bearing,
                                p.Speed)));
                    }
                }
                catch (Exception exception)
                {
                    Logger.Log($"Unable to parse GPS points file due to exception: {exception.Message}");
                }
            }
            else
            {
                Logger.Log($"Unable to find file: {pointsFileName}");
            }

            return locations;
        }

        /// <summary>
        /// Builds one Location per entry in ascending Time order, and OrderBy keeps file order for
        /// equal times. Each entry needs content, properties, Time, Latitude, Longitude,
        /// GpsAccuracy, Bearing and Speed, because a missing element makes Element return null and
        /// the chained call or explicit conversion then throws.
        /// </summary>
        private Queue<Location> ParseXmlLocations(XDocument pointsFile)
        {
            // Names are matched with their namespace: entry and content are in the Atom namespace,
            // properties is in the metadata namespace, and each value is in the data-services
            // namespace, so a file must use these exact URIs.
            XNamespace atom = "http://www.w3.org/2005/Atom";
            XNamespace m = "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata";
            XNamespace d = "http://schemas.microsoft.com/ado/2007/08/dataservices";

            // 1. Select all <entry> elements
            // 2. Order by <Time> element
            // 3. Select the <content> child element
            // 4. Select the <Properties> grandchild element
            var orderedLocationProperties = pointsFile.Element(atom + "feed").Elements(atom + "entry")
                .OrderBy(e => (DateTimeOffset) e.Element(atom + "content").Element(m + "properties").Element(d + "Time"))
                .Select(e => e.Element(atom + "content").Element(m + "properties"));

            // 1. Select all <Properties> elements
            // 2. Build a Location object from the parsed element values

            return new Queue<Location>(orderedLocationProperties.Select(p => new Location(
                (DateTimeOffset) p.Element(d + "Time"),
                (double) p.Element(d + "Latitude"),
                (double) p.Element(d + "Longitude"),
                null,
                (double) p.Element(d + "GpsAccuracy"),
                (double) p.Element(d + "Bearing"),
                (double) p.Element(d + "Speed"))));
        }
    }
}
