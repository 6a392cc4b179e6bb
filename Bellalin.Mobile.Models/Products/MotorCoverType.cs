/*
 * Motor cover levels, with Unknown as the zero default.
 */
namespace Bellalin.Mobile.Models.Products
{
    public enum MotorCoverType
    {
        Unknown,
        Comprehensive,
        ThirdPartyFireAndTheft,
        ThirdPartyOnly
    }
}
