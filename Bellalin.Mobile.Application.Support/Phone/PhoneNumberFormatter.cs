/*
 * Parses free-form phone input with libphonenumber and validates it. A valid number comes back in
 * international format, with a category mapped into the app's own PhoneNumberType. Input that
 * fails to parse or is not valid yields Invalid and an empty number instead of an exception.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using PhoneNumbers;

namespace Bellalin.Mobile.Application.Support.Phone
{
    public class PhoneNumberFormatter : IPhoneNumberFormatter
    {
        /// <inheritdoc />
        public FormattedPhoneNumber Format(string input, string defaultRegionCode)
        {
            Throw.IfNullOrEmpty(input, "input");
            Throw.IfNullOrEmpty(defaultRegionCode, "defaultRegionCode");

            var api = PhoneNumberUtil.GetInstance();

            var type = PhoneNumberType.Invalid;
            var number = string.Empty;

            try
            {
                // The default region code decides how a number written without an international
                // prefix is read. Input already starting with a plus and a country code is read
                // from that prefix.
                var phoneNumber = api.Parse(input, defaultRegionCode);

                // A number can parse yet fail validation, e.g. too few digits for its region. It
                // then keeps Invalid and the empty string.
                if (api.IsValidNumber(phoneNumber))
                {
                    number = api.Format(phoneNumber, PhoneNumberFormat.INTERNATIONAL);

                    // Library categories other than fixed line, mobile or the ambiguous
                    // fixed-line-or-mobile, such as toll-free or VoIP, all collapse into Other.
                    switch (api.GetNumberType(phoneNumber))
                    {
                        case PhoneNumbers.PhoneNumberType.FIXED_LINE:
                            type = PhoneNumberType.Landline;
                            break;
                        case PhoneNumbers.PhoneNumberType.MOBILE:
                            type = PhoneNumberType.Mobile;
                            break;
                        case PhoneNumbers.PhoneNumberType.FIXED_LINE_OR_MOBILE:
                            type = PhoneNumberType.MobileOrLandline;
                            break;
                        default:
                            type = PhoneNumberType.Other;
                            break;
                    }
                }
            }
            catch (NumberParseException)
            {
            }

            return new FormattedPhoneNumber {Type = type, Number = number};
        }
    }
}
