/*
 * Contract mapping statable and renewable insurance products to a status severity, one overload
 * per product type.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Application.Support.Calculator
{
    public interface IStatusSeverityCalculator
    {
        StatusSeverity GetStatusSeverity(StatableInsuranceProduct product);
        StatusSeverity GetStatusSeverity(RenewableInsuranceProduct product);
    }
}
