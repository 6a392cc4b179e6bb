/*
 * Update address success screen: a back-to-profile action and an image, with the async back
 * callback given to SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Profile
{
    public interface IUpdateAddressSuccessChildViewModel
    {
        ElementActionViewModel BackToProfileViewModel { get; }
        ImageData ImageData { get; }

        void SetUp(Func<Task> onBackToProfileAction);
    }
}
