/*
 * Gives a limit's type with an optional total and an optional used amount.
 */
namespace Bellalin.Mobile.Models.Products
{
    public class Limit
    {
        public LimitType LimitType { get; set; }

        public decimal? Total { get; set; }

        public decimal? Used { get; set; }
    }
}
