namespace Bellalin.Mobile.ViewModels.Constants
{
    /// <summary>
    /// Section keys of the pension help screen, in the order it shows them.
    /// </summary>
    public enum HelpPensionSection
    {
        Top,
        Call,
        Bottom
    }
}
