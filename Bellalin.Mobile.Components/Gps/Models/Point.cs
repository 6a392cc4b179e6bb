/*
 * One point record from a JSON file; Time stays as text so it can be parsed later as date text or
 * as a tick count.
 */
namespace Bellalin.Mobile.Components.Gps.Models
{
    public class Point
    {
        public double Longitude { get; set; }
        public double Latitude { get; set; }
        public double Speed { get; set; }
        public double Bearing { get; set; }
        public double GpsAccuracy { get; set; }
        public string Time { get; set; }
    }
}
