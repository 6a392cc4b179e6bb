/*
 * Holds a text, a links view model describing the step, image data and optional margins for one
 * step of an overview. Only the text can be reassigned after construction.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementStepOverviewViewModel : ElementViewModel
    {
        public string Text { get; set; }
        public ElementLinksViewModel Description { get; }
        public ImageData ImageData { get; }
        public ElementMargins? ElementMargins { get; }

        public ElementStepOverviewViewModel(string text, ElementLinksViewModel description, ImageData imageData, ElementMargins? elementMargins = null)
        {
            Text = text;
            Description = description;
            ImageData = imageData;
            ElementMargins = elementMargins;
        }
    }
}
