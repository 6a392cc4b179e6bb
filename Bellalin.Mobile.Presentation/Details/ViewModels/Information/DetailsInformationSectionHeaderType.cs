/*
 * Header kinds. Address equals Home and Vehicle equals Motor.
 */
namespace Bellalin.Mobile.Presentation.Details.ViewModels.Information
{
    public enum DetailsInformationSectionHeaderType
    {
        Default,
        Home,
        Motor,
        Address = Home,
        Vehicle = Motor
    }
}
