namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    /// <summary>
    /// Section keys of the pension detail tab: the detail section first, then the navigation buttons.
    /// </summary>
    public enum PensionDetailTabSectionKeys
    {
        Detail,
        DetailsNavigation
    }
}
