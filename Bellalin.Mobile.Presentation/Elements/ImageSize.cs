/*
 * Image sizes. Default and Standard both equal Medium.
 */
namespace Bellalin.Mobile.Presentation.Elements
{
    public enum ImageSize
    {
        Large,
        Medium,
        Small,
        Default = Medium,
        Standard = Medium,
    }
}
