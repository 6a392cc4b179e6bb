using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Configuration.Corporate
{
    /// <summary>
    /// A list of schemes that should be shown to a series of people.
    /// </summary>
    [DataContract, ExcludeFromCodeCoverage]
    public sealed class CorporateConfigurationProfile
    {
        /// <summary>
        /// Gets or sets the name of this profile.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the schemes that should be shown to a series of people.
        /// </summary>
        [DataMember(IsRequired = true)]
        public IList<CorporateConfigurationScheme> Schemes { get; set; }
    }
}
