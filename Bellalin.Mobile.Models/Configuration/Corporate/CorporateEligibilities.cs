using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Configuration.Corporate
{
    /// <summary>
    /// Provides a complete list of eligibilities for the signed-in employee.
    /// </summary>
    [DataContract, ExcludeFromCodeCoverage]
    public sealed class CorporateEligibilities
    {
        /// <summary>
        /// Gets or sets a value that represents whether or not the employee can see offers.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Offers { get; set; }
    }
}
