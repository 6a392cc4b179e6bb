using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    /// <summary>
    /// Carousel of proposition cards, with no behaviour beyond its base class.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class PropositionCarouselDisplayData : BaseCarouselDisplayData<PropositionDisplayData>
    {
    }
}
