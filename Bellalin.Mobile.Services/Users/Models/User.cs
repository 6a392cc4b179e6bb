/*
 * SQLite row for the app user, keyed by Username, which UserService stores encrypted.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using SQLite;

namespace Bellalin.Mobile.Services.Users.Models
{
    [ExcludeFromCodeCoverage]
    public class User
    {
        [PrimaryKey]
        public string Username { get; set; }

        /// <summary>
        /// Marked Obsolete, and UserService neither reads nor writes it.
        /// </summary>
        [Obsolete]
        public string UsernameEncrypted { get; set; }

        public string PartyId { get; set; }
    }
}
