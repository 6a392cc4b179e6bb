/*
 * Update address failure screen: a back-to-profile action whose async callback is given to SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Profile
{
    public interface IUpdateAddressFailureChildViewModel
    {
        ElementActionViewModel BackToProfileViewModel { get; }

        void SetUp(Func<Task> onBackToProfileAction);
    }
}
