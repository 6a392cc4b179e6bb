/*
 * PrimaryHeader is an alias with the same value as Main.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public enum HeaderType
    {
        Main,
        Section,
        PrimaryHeader = Main
    }
}
