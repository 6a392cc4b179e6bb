/*
 * Pairs an ImageSource with a location string; both are fixed at construction and the class has no
 * other behaviour.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements {
  [ExcludeFromCodeCoverage]
  public sealed class ImageData {
    public ImageSource ImageSource { get; }
    public string ImageLocation { get; }

    public ImageData(ImageSource imageSource, string imageLocation) {
      this.ImageSource = imageSource;
      this.ImageLocation = imageLocation;
    }
  }
}
