/*
 * Backs the success screen shown after beneficiaries are saved, with a done button, a close
 * command and a remote header image. SetUp stores the caller's commands and builds the image URL
 * from the server's content base URL, so all three stay null until it is called.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Presentation;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Resource;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class BeneficiariesSuccessChildViewModel : BaseChildViewModel, IBeneficiariesSuccessChildViewModel
    {
        private const string HeaderImageUrl = "shared/mobile/solsavia/high-five.png";
        private readonly ServerConfiguration _serverConfig;

        private const string ButtonDoneIdentifier = "ButtonDoneIdentifier";

        /// <summary>
        /// A new element is built on every read, wrapping whatever DoneCommand holds at that
        /// moment, so it is null-backed before SetUp.
        /// </summary>
        public ElementActionViewModel DoneActionViewModel => 
            new ElementActionViewModel(DoneCommand, CallToActionStyleType.Primary, CommonStrings.Done, default, ElementTextStyle.Button, default, ButtonDoneIdentifier);

        public IAsyncCommand CloseCommand { get; private set; }
        public ImageData HeaderImageData { get; private set; }
        public IAsyncCommand<string> DoneCommand { get; private set; }

        public BeneficiariesSuccessChildViewModel(ServerConfiguration serverConfig)
        {
            _serverConfig = serverConfig;
        }

        public void SetUp(IAsyncCommand<string> doneCommand, IAsyncCommand closeCommand)
        {
            DoneCommand = doneCommand;
            CloseCommand = closeCommand;

            // The fixed relative image path is joined to the configured content base URL, and the
            // absolute form is passed as a remote image source.
            var imageUri = UriConcatenator.CreateUri(_serverConfig.ContentBaseUrl, HeaderImageUrl);
            HeaderImageData = new ImageData(ImageSource.Remote, imageUri.AbsoluteUri);
        }
    }
}
