/*
 * Contract formatting a phone number string using a default region code, plus the possible number
 * types; FixedLine aliases Landline.
 */
namespace Bellalin.Mobile.Application.Support.Phone
{
    public interface IPhoneNumberFormatter
    {
        FormattedPhoneNumber Format(string input, string defaultRegionCode);
    }

    public enum PhoneNumberType
    {
        Invalid,
        Mobile,
        MobileOrLandline,
        Landline,
        Other,
        FixedLine = Landline,
    }
}
