using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// Response model for the customer not found event.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class CustomerNotFoundResponse
    {
        /// <summary>
        /// Gets or sets a value indicating whether the customer retrieved is a guest customer.
        /// </summary>
        [DataMember(Name = "isGuest")]
        public bool IsGuest { get; set; }
    }
}
