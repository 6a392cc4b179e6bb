/*
 * Motor quote that adds the list of quoted vehicles, each with its own covers, to the shared quote
 * fields.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.NewBusinessQuotes
{
    [DataContract]
    public class MotorNewBusinessQuote : NewBusinessQuote
    {
        [DataMember]
        public IList<QuoteVehicle> Vehicles { get; set; }
    }
}
