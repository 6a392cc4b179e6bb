/*
 * Location error codes; Unspecified is zero, the default.
 */
namespace Bellalin.Mobile.Models.Location
{
    public enum LocationErrorCode
    {
        Unspecified,
        PermissionDenied,
        PositionUnavailable,
        Timeout,
        FileNotFound
    }
}
