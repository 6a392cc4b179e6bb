/*
 * Styles for large actions with an image. Default is zero.
 */
namespace Bellalin.Mobile.Presentation.Elements
{
    public enum ElementLargeActionWithImageStyle
    {
        Default,
        Banner,
        BannerLight,
        Light,
        Dark
    }
}
