/*
 * Holds styled text beside an image given as ImageData, plus a LeadingImageSize value and optional
 * margins; all values are fixed at construction and none carry JSON attributes.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements {
  [ExcludeFromCodeCoverage]
  public sealed class ElementTextWithLeadingImageViewModel :ElementViewModel {
    public ElementTextWithLeadingImageViewModel(string text, ElementTextStyle style, ImageData imageData,
      LeadingImageSize leadingImageSize, ElementMargins? elementMargins = null) {
      Text = text;
      Style = style;
      ImageData = imageData;
      LeadingImageSize = leadingImageSize;
      ElementMargins = elementMargins;
    }

    public string Text { get; }
    public ElementTextStyle Style { get; }
    public ImageData ImageData { get; }
    public LeadingImageSize LeadingImageSize { get; }
    public ElementMargins? ElementMargins { get; }
  }
}
