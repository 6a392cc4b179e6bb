/*
 * Outcome of an address change, holding only whether the server reported success.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Customer.ProfileChange.Models
{
    [ExcludeFromCodeCoverage]
    public class ChangeAddressResult
    {
        public bool Success { get; set; }

        public ChangeAddressResult( bool success )
        {
            Success = success;
        }
    }
}
