namespace Bellalin.Mobile.Presentation.Details.ViewModels.Information
{
    /// <summary>
    /// Layout of an information row; it decides which title and value members are shown.
    /// </summary>
    public enum DetailsInformationItemType
    {
        ValueOnly,
        TitleAndValue,
        TitleAndTwoValues,
        ExpandingValue,
        TwoTitlesAndTwoValues,
        Clickable,
        ClickableWithLink
    }
}
