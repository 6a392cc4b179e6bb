/*
 * Names the kinds of section that display data is grouped into.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public enum DisplayDataSectionType
    {
        Header,
        HeaderWithTitle,
        Messages,
        Workplace,
        Products,
        Propositions,
        Offers
    }
}
