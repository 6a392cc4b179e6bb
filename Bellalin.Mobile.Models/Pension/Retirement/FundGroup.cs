/*
 * Fund groups, defaulting to Unknown; None is a separate non-zero member.
 */
namespace Bellalin.Mobile.Models.Pension.Retirement
{
    public enum FundGroup
    {
        Unknown,

        GroupA,

        GroupB,

        GroupC,

        GroupD,

        None,
        With,
        Without,
    }
}
