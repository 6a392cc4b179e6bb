/*
 * One vehicle on a motor quote: identifier, registration, make, model, cover type description, use
 * and its list of covers; each cover carries its own VehiclePrn, which is separate from this Id.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.NewBusinessQuotes
{
    [DataContract]
    public class QuoteVehicle
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string RegistrationNumber { get; set; }

        [DataMember]
        public string Make { get; set; }

        [DataMember]
        public string Model { get; set; }

        [DataMember]
        public string CoverTypeDescription { get; set; }

        [DataMember]
        public string VehicleUse { get; set; }

        [DataMember]
        public IList<QuoteCover> Covers { get; set; }
    }
}
