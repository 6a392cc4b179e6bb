namespace Bellalin.Mobile.Models.User
{
    /// <summary>
    /// How far an update of the user's details has got.
    /// </summary>
    public enum UpdateUserStage
    {
        NotStarted,
        InProgress,
        Completed
    }
}
