namespace Bellalin.Mobile.Models.Recommendations
{
    /// <summary>
    /// How a recommendation's detail page is laid out.
    /// </summary>
    public enum DetailType
    {
        List,
        Headerless,
        Clickable,
        CoverOption
    }
}
