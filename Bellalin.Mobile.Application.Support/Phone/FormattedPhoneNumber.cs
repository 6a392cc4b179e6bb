/*
 * Holds a parsed phone number's category and its international-format text, as built by
 * PhoneNumberFormatter.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Application.Support.Phone
{
    [ExcludeFromCodeCoverage]
    public sealed class FormattedPhoneNumber
    {
        public PhoneNumberType Type { get; set; }

        public string Number { get; set; }
    }
}
