/*
 * Lowercase service-name constants; == comparison is case-sensitive.
 */
namespace Bellalin.Mobile.Models.Customer
{
    public static class ValueAddedServiceNames
    {
        public const string LoyaltyRewards = "loyaltyrewards";

        public const string MyDrive = "mydrive";

        public const string Workplace = "workplace";
    }
}
