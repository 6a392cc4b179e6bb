/*
 * A card title element. The subtitle and image name default to empty strings rather than null when
 * omitted.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements.Cards
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementCardTitleSubTitleImageViewModel : ElementViewModel
    {
        public string Title { get; }

        public string SubTitle { get; }

        public string ImageName { get; }

        public ElementCardTitleSubTitleImageViewModel(string title, string subtitle="", string imageName="")
        {
            Title = title;
            SubTitle = subtitle;
            ImageName = imageName;
        }
    }
}
