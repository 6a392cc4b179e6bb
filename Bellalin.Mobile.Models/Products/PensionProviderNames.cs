/*
 * Provider name constants built with nameof, so each value equals its identifier text.
 */
namespace Bellalin.Mobile.Models.Products
{
    public static class PensionProviderNames
    {
        public const string Calsaro = nameof(Calsaro);

        public const string Administrator = nameof(Administrator);

        public const string Diligenta = nameof(Diligenta);

        public const string MyMoney = nameof(MyMoney);
    }
}
