/*
 * Builds the success screen's "back to profile" button and the image it shows. SetUp must run
 * before binding, since it creates both and joins the configured content base URL with a fixed
 * relative image path.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Resource;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Resources.Profile;
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Profile
{
    public class UpdateAddressSuccessChildViewModel : BaseChildViewModel, IUpdateAddressSuccessChildViewModel
    {
        /// <summary>
        /// Relative path appended to ContentBaseUrl; it is not a full URL.
        /// </summary>
        private const string ImagePath = "shared/mobile/solsavia/high-five.png";
        private readonly ServerConfiguration _serverConfig;

        public UpdateAddressSuccessChildViewModel(ServerConfiguration serverConfig)
        {
            _serverConfig = serverConfig;
        }

        public ElementActionViewModel BackToProfileViewModel { get; private set; }
        public ImageData ImageData { get; private set; }

        public void SetUp(Func<Task> onBackToProfileAction)
        {
            BackToProfileViewModel = new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<string>(_ => onBackToProfileAction.Invoke()),
                CallToActionStyleType.Primary,
                UpdateAddressFailureStrings.BackToProfile,
                null,
                ElementTextStyle.Link);
            // Rebuilt on every SetUp from the current ContentBaseUrl, and then handed to ImageData
            // as an absolute URI string with a Url source.
            var imageUri = UriConcatenator.CreateUri(_serverConfig.ContentBaseUrl, ImagePath);
            ImageData = new ImageData(ImageSource.Url, imageUri.AbsoluteUri);
        }
    }
}
