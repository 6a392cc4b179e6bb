using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Services.Motor.Models
{
    /// <summary>
    /// Contains the vehicles returned by the vehicle lookup service api.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class VehicleLookupResponse
    {
        /// <summary>
        /// List of vehicle details for a registration number returned by the vehicle lookup.
        /// </summary>
        [DataMember(Name = "vehicleList")]
        public IList<Vehicle> Vehicles { get; set; }
    }
}
