namespace Bellalin.Mobile.Presentation.Elements.Details
{
    /// <summary>
    /// Icon or action kinds for detail actions.
    /// </summary>
    public enum DetailsActionStyleType
    {
        Call,
        Details,
        ExternalLink,
        FactSheet,
        Pdf,
        FactSheets = FactSheet,
        PDF = Pdf,
        Phone = Call,
    }
}
