using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Data contract used to represent a request to the Service Provider to validate user personal details
    /// before registering them
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class CustomerValidationRequest
    {
        /// <summary>
        /// Users first name
        /// </summary>
        [DataMember(Name = "firstName", IsRequired = true)]
        public string FirstName { get; }

        /// <summary>
        /// Users last name
        /// </summary>
        [DataMember(Name = "lastName", IsRequired = true)]
        public string LastName { get; }
        /// <summary>
        /// Users date of birth
        /// </summary>
        [DataMember(Name = "dateOfBirth", IsRequired = true)]
        public string DateOfBirth { get; }
        /// <summary>
        /// Users postcode
        /// </summary>
        [DataMember(Name = "postcode", IsRequired = true)]
        public string Postcode { get; }

        /// <summary>
        /// Creates a new instance of the <see cref="CustomerValidationRequest"/> using the provided parameters
        /// </summary>
        /// <param name="firstName">Users firstname</param>
        /// <param name="lastName">Users last name</param>
        /// <param name="dateOfBirth">Users date of birth in the format "dd/mm/yyyy"</param>
        /// <param name="postcode">Users postcode</param>
        public CustomerValidationRequest(string firstName, string lastName, string dateOfBirth, string postcode)
        {
            // All four fields are marked IsRequired, so a null value here makes data contract
            // serialisation fail instead of sending the field empty.
            FirstName = firstName;
            LastName = lastName;
            // The date of birth is sent as the string given, with no format check, so the caller
            // must supply "dd/mm/yyyy".
            DateOfBirth = dateOfBirth;
            Postcode = postcode;
        }
    }
}
