/*
 * Declares a parameterless mapper that produces header-with-title display data.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface IHeaderWithTitleDisplayDataMapper
    {
        HeaderWithTitleDisplayData GetDisplayData();
    }
}
