/*
 * Identifies an app; MidlifeUkMain is an alias with MidLife's value.
 */
namespace Bellalin.Mobile.Models.Apps
{
    public enum MobileApp
    {
        Drive,
        MidLife,
        SolsaVia,
        MyWorkplace,
        Personal,
        SolsaViaDigital,
        MidlifeUkMain = MidLife
    }
}
