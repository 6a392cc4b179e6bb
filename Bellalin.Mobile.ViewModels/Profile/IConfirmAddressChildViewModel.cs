/*
 * Confirm address step: old and new address text and an update action. SetUp receives both
 * addresses plus async callbacks of the same types as the OnEditAddress and OnUpdateAddress
 * properties.
 */
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Presentation.Elements;
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Profile
{
    public interface IConfirmAddressChildViewModel
    {
        string OldAddress { get; }
        string NewAddress { get; }

        Func<Task> OnEditAddress { get; }
        Func<Result, Task> OnUpdateAddress { get; }

        ElementActionViewModel UpdateAddressViewModel { get; }

        void SetUp(Address oldAddress, Address newAddress, Func<Task> onEditAddressAction, Func<Result, Task> onUpdateAddress);
    }
}
