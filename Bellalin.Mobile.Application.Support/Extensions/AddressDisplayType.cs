/*
 * Layouts for displaying an address, from one to three lines, or address only.
 */
namespace Bellalin.Mobile.Application.Support.Extensions
{
    public enum AddressDisplayType
    {
        OneLineAddress = 0,
        TwoLinesAddress = 1,
        ThreeLinesAddress = 2,
        AddressOnly = 3,
    }
}
