/*
 * Immutable pairing of a Caveats value with its text; both are required data members and are set
 * once through the constructor.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Pension
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public class CaveatDescription
    {
        [DataMember(IsRequired = true)]
        public Caveats Caveat { get; }

        [DataMember(IsRequired = true)]
        public string Content { get; }

        public CaveatDescription(Caveats caveat, string content)
        {
            Caveat = caveat;
            Content = content;
        }
    }
}
