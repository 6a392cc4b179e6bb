/*
 * The two font families available for text. SourceSansPro is the default.
 */
namespace Bellalin.Mobile.Presentation.Models
{
    public enum FontFamily
    {
        SourceSansPro,
        FatFrank
    }
}
