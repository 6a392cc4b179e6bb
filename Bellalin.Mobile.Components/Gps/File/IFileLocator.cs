using System.Collections.Generic;
using Bellalin.Mobile.Models.Location;

namespace Bellalin.Mobile.Components.Gps.File
{
    /// <summary>
    /// Reads recorded GPS points from files, for builds that replay a route instead of using the GPS.
    /// </summary>
    public interface IFileLocator
    {
        bool PointsXmlExists(string pointsFileName);

        bool PointsJsonExists(string pointsFileName);

        Queue<Location> GetPointsFromXml(string pointsFileName);

        Queue<Location> GetPointsFromJson(string pointsFileName);
    }
}
