/*
 * Timeline styles. Light is zero and so the default.
 */
namespace Bellalin.Mobile.Presentation.Elements
{
    public enum TimelineStyle
    {
        Light,
        LightVariant,
        Dark,
        Callout,
        Header,
        Dated
    }
}
