namespace Bellalin.Mobile.ViewModels
{
    /// <summary>
    /// Named by the workplace display data module's usings; nothing calls it yet, so it has no
    /// members.
    /// </summary>
    public interface ICommander
    {
    }
}
