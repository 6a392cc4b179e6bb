/*
 * Mutable, tappable display data for one product offer: headline, summary, image text and URL,
 * button text and a loading flag.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    [ExcludeFromCodeCoverage]
    public sealed class SingleProductOfferDisplayData : BaseTappableDisplayData
    {
        public bool IsLoading { get; set; }
        public string Headline { get; set; }
        public string Summary { get; set; }
        public string ImageText { get; set; }
        public string ImageUrl { get; set; }
        public string ButtonText { get; set; }
    }
}
