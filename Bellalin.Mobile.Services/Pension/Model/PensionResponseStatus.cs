namespace Bellalin.Mobile.Services.Pension.Model
{
    /// <summary>
    /// The status that a pension result carries.
    /// </summary>
    public enum PensionResponseStatus
    {
        Success
    }
}
