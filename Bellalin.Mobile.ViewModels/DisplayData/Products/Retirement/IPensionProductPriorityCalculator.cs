/*
 * Declares display priority calculators, with overloads for a PensionProduct, a general Product
 * and a platform Account.
 */
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Retirement
{
    public interface IPensionProductPriorityCalculator
    {
        DisplayDataPriority GetPriority(PensionProduct pensionProduct);
        DisplayDataPriority GetPriority(Product pensionProduct);
        DisplayDataPriority GetPriority(Account account);
    }
}
