/*
 * One insured vehicle on a motor policy, with its identity, cover type, main and additional
 * drivers, usage details, extra covers and excess breakdown.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Products.BellalinOnline
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class BellalinOnlineVehicle
    {
        [DataMember]
        public string Make { get; set; }

        [DataMember]
        public string Model { get; set; }

        [DataMember]
        public string Registration { get; set; }

        [DataMember]
        public string CoverTypeName { get; set; }

        [DataMember]
        public BellalinOnlineDriver MainDriver { get; set; }

        /// <summary>
        /// Like AdditionalCoverDetails, this list has no initialiser, so it is null until assigned.
        /// </summary>
        [DataMember]
        public IList<BellalinOnlineDriver> AdditionalDrivers { get; set; }
        
        [DataMember]
        public string VehicleUsage { get; set; }

        [DataMember]
        public string OvernightLocation { get; set; }

        /// <summary>
        /// Kept as text, so it is stored as received and not checked as a number.
        /// </summary>
        [DataMember]
        public string AnnualMileage { get; set; }

        [DataMember]
        public IList<AdditionalCover> AdditionalCoverDetails { get; set; }

        [DataMember]
        public BellalinOnlineExcess Excess { get; set; }
    }
}
