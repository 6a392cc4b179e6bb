/*
 * Account types; Unknown aliases Unspecified, the zero default.
 */
namespace Bellalin.Mobile.Models.Pension.Retirement
{
    public enum RetirementAgeAccountType
    {
        Unspecified,
        Calsaro,
        Bancs,
        WorkplacePension,
        PersonalPension,
        Diligenta,
        Unknown = Unspecified,
    }
}
