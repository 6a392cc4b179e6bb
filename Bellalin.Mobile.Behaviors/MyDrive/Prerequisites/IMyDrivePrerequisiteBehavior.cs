/*
 * Walks MyDrive prerequisites: fetch the highest-priority one, step to the next from a current
 * one, and request one.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Models.MyDrive;

namespace Bellalin.Mobile.Behaviors.MyDrive.Prerequisites
{
    public interface IMyDrivePrerequisiteBehavior
    {
        Task<MyDrivePrerequisite> GetHighestPriorityPrerequisite();

        Task<MyDrivePrerequisite> GetNextPrerequisite(MyDrivePrerequisite currentPrerequisite);

        /// <summary>
        /// Returns void; the outcome is reported through the listener's OnRequestResult rather than
        /// a return value.
        /// </summary>
        void RequestPrerequisite(MyDrivePrerequisite prerequisite, IMyDrivePrerequisiteResultListener listener);
    }
}
