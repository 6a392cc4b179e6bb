using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    /// <summary>
    /// A proposition card: an image, a title and description, and a call to action; tapping the
    /// card runs its tapped command.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class PropositionDisplayData : BaseTappableDisplayData
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public ImageData ImageData { get; set; }

        public string CallToActionTitle { get; set; }
    }
}
