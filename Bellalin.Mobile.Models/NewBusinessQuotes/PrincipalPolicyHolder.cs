/*
 * Contract for the principal policy holder: an address, a title, first, last and full names, and a
 * date of birth carried as a string rather than a DateTime.
 */
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.NewBusinessQuotes
{
    [DataContract]
    public class PrincipalPolicyHolder
    {
        [DataMember]
        public QuoteAddress Address { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public string DateOfBirth { get; set; }
    }
}
