/*
 * Declares a single yes-or-no check of whether a given Product has completed its Dpa check.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    public interface IDpaStatusChecker
    {
        bool HasCompletedDpaCheck(Product product);
    }
}
