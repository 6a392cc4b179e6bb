/*
 * Immutable data contract holding the first name, last name, date of birth and postcode for a
 * forgotten-username lookup, each serialised as a required member under a camel-case name.
 */
namespace Bellalin.Mobile.Services.Authentication.Recovery
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class ForgottenUsernameRequest
    {
        [DataMember(IsRequired = true, Name = "firstName")]
        public string FirstName { get; }

        [DataMember(IsRequired = true, Name = "lastName")]
        public string LastName { get; }

        /// <summary>
        /// Unlike the password request, the date of birth stays a DateTime here, so its wire format
        /// is left to the serialiser.
        /// </summary>
        [DataMember(IsRequired = true, Name = "dateOfBirth")]
        public DateTime DateOfBirth { get; }

        [DataMember(IsRequired = true, Name = "postcode")]
        public string Postcode { get; }

        public ForgottenUsernameRequest(string firstName, string lastName, DateTime dateOfBirth, string postcode)
        {
            FirstName = firstName;
            LastName = lastName;
            DateOfBirth = dateOfBirth;
            Postcode = postcode;
        }
    }
}
