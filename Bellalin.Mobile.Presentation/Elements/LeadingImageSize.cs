/*
 * Leading image sizes. Square equals Medium, and XSmall and Tiny equal Small.
 */
namespace Bellalin.Mobile.Presentation.Elements
{
    public enum LeadingImageSize
    {
        ExtraLarge,
        Large,
        Medium,
        Small,
        Square = Medium,
        XSmall = Small,
        Tiny = Small,
    }
}
