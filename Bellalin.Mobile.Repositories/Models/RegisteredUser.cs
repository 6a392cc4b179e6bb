/*
 * Extends AppUser with personal and address details, a correlation Id and a verification flag, and
 * is stored through sqlite-net attributes.
 */
using System.Diagnostics.CodeAnalysis;
using SQLite;

namespace Bellalin.Mobile.Repositories.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class RegisteredUser : AppUser
    {
        public string Title { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string DateOfBirth { get; set; }

        public string AddressLine1 { get; set; }

        public string Postcode { get; set; }

        /// <summary>
        /// Ignore keeps the password out of the stored table, so it exists only on the object in
        /// memory.
        /// </summary>
        [Ignore]
        public string Password { get; set; }

        public string CorrelationId { get; set; }
        
        public bool IsVerified { get; set; }
    }
}
