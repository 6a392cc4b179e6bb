/*
 * Initializes the MyDrive component through one parameterless call.
 */
namespace Bellalin.Mobile.Components.MyDrive
{
    public interface IMyDriveInitializationComponent
    {
        void Initialize();
    }
}
