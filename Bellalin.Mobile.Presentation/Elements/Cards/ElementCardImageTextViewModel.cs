/*
 * A card element pairing a text with an image name, both set once.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements.Cards
{
    [ExcludeFromCodeCoverage]
    public class ElementCardImageTextViewModel : ElementViewModel
    {
        public string Text { get; }
        public string ImageName { get; }

        public ElementCardImageTextViewModel(string text, string imageName)
        {
            Text = text;
            ImageName = imageName;
        }
    }
}
