namespace Bellalin.Mobile.Components.Firebase
{
    /// <summary>
    /// Starts the Firebase SDK with the app's configuration.
    /// </summary>
    public interface IFirebaseComponent
    {
        void Initialize();
    }
}
