/*
 * Subtype string constants whose values equal their names through nameof.
 */
namespace Bellalin.Mobile.Models.Products
{
    public static class ProductSubType
	{
		public const string Unknown = nameof(Unknown);

		public const string MyMoney = nameof(MyMoney);
	}
}
