/*
 * Gender values; None aliases Unknown, the zero default.
 */
namespace Bellalin.Mobile.Models
{
    public enum Gender
    {
        Unknown,
        Male,
        Female,
        None = Unknown
    }
}
