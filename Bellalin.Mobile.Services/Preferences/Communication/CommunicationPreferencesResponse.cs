using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Communication;

namespace Bellalin.Mobile.Services.Preferences.Communication
{
    /// <summary>
    /// Represents communication preferences response.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class CommunicationPreferencesResponse
    {     
        /// <summary>
        /// Retrieves or sets how policy documents are delivered to the customer.
        /// </summary>
        [DataMember]
        public IList<CommunicationPreference> PaperlessPolicyDocuments { get; set; }
    }
}
