/*
 * Carries an address change as an immutable data contract whose serialized names differ from the
 * property names. For example, AddressLine1 is written as "addressLineOne".
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class ChangeAddress
    {
        /// <summary>
        /// Parameters are all strings taken by position, so swapping two arguments still compiles.
        /// Values can be set only here, because the properties have no setters.
        /// </summary>
        public ChangeAddress(string addressLine1, string addressLine2, string addressLine3,string postalTownCity, string region, string postcode)
        {
            AddressLine1 = addressLine1;
            AddressLine2 = addressLine2;
            AddressLine3 = addressLine3;
            PostalTownCity = postalTownCity;
            Region = region;
            Postcode = postcode;
        }

        /// <summary>
        /// Four members are marked IsRequired: the first line, postal town, region and postcode.
        /// Lines two and three are not.
        /// </summary>
        [DataMember(IsRequired = true, Name = "addressLineOne")]
        public string AddressLine1 { get; }

        [DataMember(Name = "addressLineTwo")]
        public string AddressLine2 { get; }

        [DataMember(Name = "addressLineThree")]
        public string AddressLine3 { get; }

        [DataMember(IsRequired = true, Name = "postalTownCity")]
        public string PostalTownCity { get; }

        [DataMember(IsRequired = true, Name = "region")]
        public string Region { get; }

        [DataMember(IsRequired = true, Name = "postcode")]
        public string Postcode { get; }
    }
}
