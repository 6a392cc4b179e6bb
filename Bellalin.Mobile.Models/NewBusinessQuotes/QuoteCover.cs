/*
 * One cover on a quote, given by a code and an option and linked to a vehicle through VehiclePrn.
 */
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.NewBusinessQuotes
{
    [DataContract]
    public class QuoteCover
    {
        [DataMember]
        public string CoverCode { get; set; }

        [DataMember]
        public string CoverOption { get; set; }

        [DataMember]
        public string VehiclePrn { get; set; }
    }
}
