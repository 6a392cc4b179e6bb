/*
 * Shows an image beside text in a given text style, with an optional list of bold substrings and
 * optional margins; the leading image size defaults to LeadingImageSize.Large. All values are
 * fixed at construction.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementImageTextViewModel : ElementViewModel
    {
        public ImageData ImageData { get; }
        public string Text { get; }
        public ElementTextStyle Style { get; }
        /// <summary>
        /// Null when the caller passes none; the list is kept as passed rather than copied.
        /// </summary>
        public IList<string> BoldTextList { get; }
        public ElementMargins? ElementMargins { get; }
        public LeadingImageSize LeadingImageSize { get; }

        public ElementImageTextViewModel(
            ImageData imageData,
            string text,
            ElementTextStyle style,
            IList<string> boldTextList = null,
            ElementMargins? elementMargins = null,
            LeadingImageSize leadingImageSize = LeadingImageSize.Large)
        {
            ImageData = imageData;
            Text = text;
            Style = style;
            BoldTextList = boldTextList;
            ElementMargins = elementMargins;
            LeadingImageSize = leadingImageSize;
        }
    }
}
