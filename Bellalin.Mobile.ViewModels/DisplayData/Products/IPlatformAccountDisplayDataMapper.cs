/*
 * Declares a mapper that turns a platform account into one card.
 */
using Bellalin.Mobile.Models.PlatformAccount;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products
{
    public interface IPlatformAccountDisplayDataMapper
    {
        CardDisplayData GetDisplayData(Account account);
    }
}
