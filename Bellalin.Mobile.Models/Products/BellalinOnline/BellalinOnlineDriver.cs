using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Products.BellalinOnline
{
    /// <summary>
    /// DateOfBirth is non-nullable, so a missing value deserialises as DateTime.MinValue, not null.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class BellalinOnlineDriver
    {
        /// <summary>
        /// The first name of the driver.
        /// </summary>
        [DataMember]
        public string FirstName { get; set; }

        /// <summary>
        /// The last name of the driver.
        /// </summary>
        [DataMember]
        public string LastName { get; set; }

        /// <summary>
        /// The date of birth of the driver.
        /// </summary>
        [DataMember]
        public DateTime DateOfBirth { get; set; }

        /// <summary>
        /// The no-claims-discount applied to the driver (if appropriate).
        /// </summary>
        [DataMember]
        public NoClaimsDiscount NoClaimDiscount { get; set; }
    }
}
