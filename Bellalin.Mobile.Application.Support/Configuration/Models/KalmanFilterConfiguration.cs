using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    /// <summary>
    /// The noise covariances of the filter that smooths GPS movement.
    /// </summary>
    [DataContract]
    public class KalmanFilterConfiguration
    {
        [DataMember]
        public double ProcessNoise { get; set; }

        [DataMember]
        public double MeasurementNoise { get; set; }
    }
}
