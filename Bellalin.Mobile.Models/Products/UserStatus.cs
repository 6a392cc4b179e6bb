/*
 * User statuses, with Unknown as the zero default.
 */
namespace Bellalin.Mobile.Models.Products
{
    public enum UserStatus
    {
        Unknown,
        Active,
        Leaver,
        LeaverAccessViaSolsaVia
    }
}
