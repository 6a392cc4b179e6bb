/*
 * Declares an element section operation for device management whose RemoveDevice returns a boolean
 * asynchronously.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public interface IDeviceManagementOperation : IElementSectionViewModelOperation<DeviceManagementOperationModel>, IViewModelOperation
    {
        Task<bool> RemoveDevice();
    }
}
