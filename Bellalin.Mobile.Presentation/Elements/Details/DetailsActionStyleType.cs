/*
 * Action styles with aliases. Arrow equals Details, Link and Link3 equal ExternalLink, and Phone
 * equals Call.
 */
namespace Bellalin.Mobile.Presentation.Elements.Details
{
    public enum DetailsActionStyleType
    {
        Call,
        Details,
        ExternalLink,
        FactSheet,
        Pdf,
        Arrowhead,
        Inline,
        Active,
        FactSheets = FactSheet,
        PDF = Pdf,
        Link = ExternalLink,
        Arrow = Details,
        Link3 = ExternalLink,
        Phone = Call,
    }
}
