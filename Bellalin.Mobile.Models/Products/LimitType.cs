/*
 * Benefit limit kinds; Excess is zero and the default, and Outpatient aliases OutpatientLimit.
 */
namespace Bellalin.Mobile.Models.Products
{
    public enum LimitType
    {
        Excess,
        OutpatientLimit,
        TotalBenefitLimit,
        DentalBenefitLimit,
        DentalExcessLimit,
        OpticalBenefitLimit,
        OpticalExcessLimit,
        Outpatient = OutpatientLimit
    }
}
