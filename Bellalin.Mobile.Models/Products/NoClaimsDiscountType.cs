/*
 * None is zero, so an unset value reads as no discount.
 */
namespace Bellalin.Mobile.Models.Products
{
    public enum NoClaimsDiscountType
    {
        None,
        Unprotected,
        Protected
    }
}
