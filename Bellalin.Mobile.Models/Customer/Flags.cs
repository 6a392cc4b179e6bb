/*
 * Three independent boolean settings, each false by default, for guest, personal-products and
 * workplace users.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Customer
{
    [ExcludeFromCodeCoverage]
    public sealed class Flags
    {
        public bool IsGuest { get; set; }

        public bool IsPersonalProductsUser { get; set; }

        public bool IsWorkplaceUser { get; set; }
    }
}
