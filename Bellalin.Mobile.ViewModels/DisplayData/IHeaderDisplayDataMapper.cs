/*
 * Declares a header mapper; hasNewMessages defaults to false when omitted.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface IHeaderDisplayDataMapper
    {
        HeaderDisplayData GetDisplayData(bool hasNewMessages = false);
    }
}
