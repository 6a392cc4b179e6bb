/*
 * Reports whether a customer's pension product has both kinds of rights, and returns two
 * retirement ages through out parameters.
 */
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public interface IRetirementAgeCalculator
    {
        bool HasBothNonProtectedAndFormerProtectedRights(Customer customer, PensionProduct product, out int nprRetirementAge, out int fprRetirementAge);
    }
}
