using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Motor.Models
{
    /// <summary>
    /// Contains details for replacing a vehicle supported by the MTA service api.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class UpdatedVehicle
    {
        /// <summary>
        /// Registration number of the vehicle to be replaced.
        /// </summary>
        [DataMember(Name = "originalRegistrationNumber")]
        public string OriginalRegistrationNumber { get; set; }

        /// <summary>
        /// Registration number of the vehicle to be added.
        /// </summary>
        [DataMember(Name = "registrationNumber")]
        public string NewRegistrationNumber { get; set; }

        /// <summary>
        /// Approximate value of the vehicle to be added.
        /// </summary>
        [DataMember(Name = "approximateValue")]
        public string ApproximateValue { get; set; }

        /// <summary>
        /// Owner of the vehicle to be added.
        /// </summary>
        [DataMember(Name = "owner")]
        public string Owner { get; set; }

        /// <summary>
        /// Registered keeper of the vehicle to be added.
        /// </summary>
        [DataMember(Name = "registeredKeeper")]
        public string RegisteredKeeper { get; set; }

        /// <summary>
        /// Date on which the vehicle is to be replaced.
        /// </summary>
        [DataMember(Name = "changeDate")]
        public string ChangeDate { get; set; }
    }
}
