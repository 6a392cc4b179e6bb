/*
 * Declares a factory that turns a list of TrustedDevice models into list item view models. It
 * takes one removal command for the whole list rather than one per device.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.TrustDevice;

namespace Bellalin.Mobile.ViewModels.Settings
{
    public interface ITrustedDeviceListItemViewModelFactory
    {
        IList<TrustedDeviceListItemViewModel> Create(IList<TrustedDevice> trustedDevices, IAsyncCommand<string> removeTrustedDeviceCommand);
    }
}
