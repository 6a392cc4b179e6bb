/*
 * Checks, performs and reverses MyDrive activation; only Activate wraps its payload in Result, the
 * others return a plain bool.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Models.MyDrive;
using Bellalin.Mobile.Models.Results;

namespace Bellalin.Mobile.Behaviors.MyDrive.Activation
{
    public interface IMyDriveActivationBehavior
    {
        Task<bool> IsActivated();
        
        Task<Result<MyDriveActivationResult>> Activate();
        
        Task<bool> Deactivate();
    }
}
