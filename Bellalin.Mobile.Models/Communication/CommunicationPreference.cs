using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Communication
{
    /// <summary>
    /// Represents the preference list.
    /// </summary>
    [DataContract, ExcludeFromCodeCoverage]
    public sealed class CommunicationPreference
    {
        /// <summary>
        /// Gets or sets the type of the document.
        /// </summary>
        [DataMember]
        public string DocumentType { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        [DataMember]
        public bool? IsPaperless { get; set; }
    }
}
