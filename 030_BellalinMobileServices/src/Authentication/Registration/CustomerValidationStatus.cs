namespace Bellalin.Mobile.Services.Authentication.Registration
{
    /// <summary>
    /// Unknown is the default value, used before any validation has taken place.
    /// </summary>
    public enum CustomerValidationStatus
    {
        Unknown,
        InvalidDetails,
        InvalidPostcode,
        Valid
    }
}
