/*
 * Step counter styles. WhiteOnDarkBackground equals Dark.
 */
namespace Bellalin.Mobile.Presentation.Elements
{
    public enum StepCounterStyle
    {
        Light,
        Dark,
        Progress,
        WhiteOnDarkBackground = Dark,
    }
}
