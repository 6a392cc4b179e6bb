/*
 * Receives whether a requested MyDrive prerequisite was granted, as a bool.
 */
namespace Bellalin.Mobile.Behaviors.MyDrive.Prerequisites
{
    public interface IMyDrivePrerequisiteResultListener
    {
        void OnRequestResult(bool granted);
    }
}
