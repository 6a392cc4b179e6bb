/*
 * Tappable card display data built from a list of element view models, which is null until set,
 * plus a loading flag.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    [ExcludeFromCodeCoverage]
    public sealed class CardDisplayData : BaseTappableDisplayData
    {
        public IList<ElementViewModel> Elements { get; set; }

        public bool IsLoading { get; set; }
    }
}
