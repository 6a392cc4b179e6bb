using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Configuration.Corporate
{
    /// <summary>
    /// Represents a scheme that is intended to be shown to a particular audience.
    /// </summary>
    [DataContract, ExcludeFromCodeCoverage]
    public sealed class CorporateConfigurationScheme
    {
        /// <summary>
        /// Gets or sets the identifier of this scheme.
        /// </summary>
        /// <returns>A string value.</returns>
        [DataMember(Name = "id", IsRequired = true)]
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or sets the customer typecode that an employee must have in order to be
        /// eligible to see this scheme.
        /// </summary>
        /// <returns>A customer typecode value.</returns>
        [DataMember(Name = "typecode", IsRequired = true)]
        public string TypeCode { get; set; }
    }
}
