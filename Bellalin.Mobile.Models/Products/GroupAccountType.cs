/*
 * Group account kinds; None aliases Unknown, the zero default.
 */
namespace Bellalin.Mobile.Models.Products
{
    public enum GroupAccountType
    {
        Unknown,
        BellalinPlus,
        ECP,
        Ishares,
        None = Unknown
    }
}
