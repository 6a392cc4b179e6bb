/*
 * Declares a header mapper; title, subtitle and context all default to null.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface ISectionHeaderDisplayDataMapper
    {
        HeaderDisplayData GetDisplayData(string title = null, string subtitle = null, string context = null);
    }
}
