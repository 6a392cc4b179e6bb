/*
 * Carries the contact details and availability a customer supplies as a data contract. Its five
 * members are set once through the constructor and serialized by DataContract rules.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// Model to be posted to the API to get an AD questionnaire generated 
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class AccountDeletionRequest
    {
        [DataMember]
        public string FirstName { get; }

        [DataMember]
        public string LastName { get; }

        [DataMember]
        public string ContactNumber { get; }

        [DataMember]
        public string EmailAddress { get; }

        [DataMember]
        public string CustomerAvailability { get; }
        
        public AccountDeletionRequest(string firstName, string lastName, string contactNumber, string emailAddress, string customerAvailability)
        {
            FirstName = firstName;
            LastName = lastName;
            ContactNumber = contactNumber;
            EmailAddress = emailAddress;
            // Only availability is normalized, turning a null into an empty string; the other four
            // values are stored exactly as passed, nulls included.
            CustomerAvailability = customerAvailability ?? string.Empty;
        }
    }
}
