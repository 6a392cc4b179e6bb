/*
 * Stored user record keyed by an auto-incremented integer Id, with a unique Username and with
 * device, customer and MyDrive activation identifiers.
 */
using System.Diagnostics.CodeAnalysis;
using SQLite;

namespace Bellalin.Mobile.Repositories.Models
{
    [ExcludeFromCodeCoverage]
    public class AppUser
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [Unique]
        public string Username { get; set; }

        public string DeviceId { get; set; }

        public string CustomerId { get; set; }

        public string MyDriveActivationId { get; set; }
    }
}
