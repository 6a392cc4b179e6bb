namespace Bellalin.Mobile.Models.Recommendations
{
    /// <summary>
    /// The kind of button a recommendation's action is shown as.
    /// </summary>
    public enum UserActionType
    {
        Primary,
        Secondary,
        Call
    }
}
