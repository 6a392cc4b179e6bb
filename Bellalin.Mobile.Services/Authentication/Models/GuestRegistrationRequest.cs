using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Data contract used to represent a guest users registration request
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class GuestRegistrationRequest
    {
        /// <summary>
        /// Firstname of the user.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string FirstName { get; }

        /// <summary>
        /// lastname of the user.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string LastName { get; }

        /// <summary>
        /// This is the email address to which the user will login. It also serves as User Id. (External Guest)
        /// </summary>
        [DataMember(IsRequired = true)]
        public string EmailAddress { get; }

        /// <summary>
        /// Users password to authenticate
        /// </summary>
        [DataMember(IsRequired=true)]
        public string Password { get; }

        /// <summary>
        /// Creates an instance of the <see cref="GuestRegistrationRequest"/> using the provided parameters
        /// </summary>
        /// <param name="firstName">Users firstname</param>
        /// <param name="lastName">Users last name</param>
        /// <param name="emailAddress">Users email adress</param>
        /// <param name="password">The users password</param>
        public GuestRegistrationRequest(string firstName, string lastName, string emailAddress, string password)
        {
            // These members have no explicit Name, so their wire keys are the property names.
            // Renaming a property changes the request.
            FirstName = firstName;
            LastName = lastName;
            EmailAddress = emailAddress;
            // IsRequired on every field means a null argument fails serialisation rather than
            // being sent as missing.
            Password = password;
        }
    }
}
