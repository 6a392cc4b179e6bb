/*
 * One traveller on a travel quote, with cover names, name parts and a full name; unlike the policy
 * holder's string date of birth, this one is a nullable DateTime.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.NewBusinessQuotes
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public class Traveller
    {
        [DataMember]
        public IList<string> Covers { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public DateTime? DateOfBirth { get; set; }
    }
}
