/*
 * Section kinds. Policy shares Information's value, zero, the default.
 */
namespace Bellalin.Mobile.Presentation.Details.ViewModels.Information
{
    public enum DetailsInformationSectionType
    {
        Information,
        Clickable,
        Url,
        Policy = Information
    }
}
