/*
 * Callbacks used by the device-management operation: confirmation from the remove button,
 * removal-started from the event, and removal-finished with whether the token was revoked.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    [ExcludeFromCodeCoverage]
    public sealed class DeviceManagementOperationModel
    {
        public Func<Task> OnConfirmRemoveDevice { get; set; }

        public Func<Task> OnDeviceRemovalStarted { get; set; }
        
        public Func<bool, Task> OnDeviceRemovalFinished { get; set; }
    }
}
