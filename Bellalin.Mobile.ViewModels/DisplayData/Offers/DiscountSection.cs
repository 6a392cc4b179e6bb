/*
 * Holds one discount block: a title, an amount kept as text, and a list of description lines.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
	[ExcludeFromCodeCoverage]
    public sealed class DiscountSection
    {
        public string Title { get; set; }
        public string Amount { get; set; }
        public IList<string> Descriptions { get; set; }
    }
}
