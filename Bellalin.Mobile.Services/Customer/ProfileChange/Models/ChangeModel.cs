/*
 * Holds the channel name for one kind of profile change as a serialized string.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Customer.ProfileChange.Models
{
    [ExcludeFromCodeCoverage]
    public class ChangeModel
    {
        [DataMember]
        public string Channel { get; set; }
    }
}
