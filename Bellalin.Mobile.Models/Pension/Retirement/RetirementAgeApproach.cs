/*
 * Approaches; Unknown is zero, while None is a separate value.
 */
namespace Bellalin.Mobile.Models.Pension.Retirement
{
    public enum RetirementAgeApproach
    {
        Unknown,
        Lifestage,
        Lifestyle,
        Lifetime,
        None
    }
}
