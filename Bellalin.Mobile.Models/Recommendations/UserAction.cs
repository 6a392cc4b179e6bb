/*
 * Holds one tappable action. Its type, target URI or deep-link flag, and optional quote reference,
 * details id and tracking tags are serialized under the property names.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Recommendations
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class UserAction
    {
        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public UserActionType Type { get; set; }

        [DataMember]
        public string Uri { get; set; }

        [DataMember]
        public string QuoteReference { get; set; }

        /// <summary>
        /// Only a flag. How Uri is opened depends on code that reads it.
        /// </summary>
        [DataMember]
        public bool IsDeepLink { get; set; }

        [DataMember]
        public string DetailsId { get; set; }

        [DataMember]
        public string ActionTag { get; set; }

        [DataMember]
        public string DiagnosticsTag { get; set; }

        [DataMember]
        public string SourceCode { get; set; }
    }
}
