using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Communication
{
    /// <summary>
    /// Represents the live cover preference list.
    /// </summary>
    [DataContract, ExcludeFromCodeCoverage]
    public sealed class CommunicationPreferences
    {
        /// <summary>
        /// Gets or sets all the preferences that are required.
        /// </summary>
        [DataMember(Name = "paperlessPolicyDocuments")]
        public IList<CommunicationPreference> PaperlessPolicyDocuments { get; set; } = new List<CommunicationPreference>();
    }
}
