/*
 * Prepares the confirmation screen shown after a retirement age change succeeds. SetUp blocks on
 * the customer repository and checks that the policy is a pension product. It then fills in the
 * header image URL, the email and timing texts and a link-styled close action. Tapping close
 * raises UserEvent with CloseTapped and then awaits the close command passed to SetUp.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Resource;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class YourRetirementAgeMakeAChangeSuccessChildViewModel : BaseChildViewModel,
                                                                     IYourRetirementAgeMakeAChangeSuccessChildViewModel
    {
        /// <summary>
        /// A relative path, joined to the server's content base URL in SetUp.
        /// </summary>
        private const string HeaderImageUrl = "shared/mobile/solsavia/high-five.png";
        private const string InvalidProductMessage = "Invalid policy number or product";

        private IAsyncCommand _closeCommand;

        private readonly ServerConfiguration _serverConfig;
        private readonly IBasicRepository<Models.Customer.Customer> _customerRepository;
        private readonly IChangeRetirementAgeResources _changeRetirementAgeResources;

        public event EventHandler<YourRetirementAgeMakeAChangeSuccessEventArgs> UserEvent;

        public ImageData HeaderImageData { get; private set; }
        /// <summary>
        /// AccessibilityLabel holds the full formatted sentence and Text just the inserted value;
        /// both tuples are null until SetUp.
        /// </summary>
        public (string AccessibilityLabel, string Text)? EmailConfirmationText { get; private set; }
        public (string AccessibilityLabel, string Text)? DescriptionText { get; private set; }
        public ElementActionViewModel CloseViewModel { get; private set; }

        public YourRetirementAgeMakeAChangeSuccessChildViewModel(ServerConfiguration serverConfig, IBasicRepository<Models.Customer.Customer> customerRepository, IChangeRetirementAgeResources changeRetirementAgeResources)
        {
            // A no-op command, so CloseCommand works before SetUp supplies the real one.
            _closeCommand = new NonMvvmCrossAsyncCommand(() => Task.CompletedTask);

            _serverConfig = serverConfig;
            _customerRepository = customerRepository;
            _changeRetirementAgeResources = changeRetirementAgeResources;
        }

        public void SetUp(string policyNumber, IAsyncCommand closeCommand)
        {
            var uri = UriConcatenator.CreateUri(_serverConfig.ContentBaseUrl, HeaderImageUrl);

            var customer = _customerRepository.Get<Models.Customer.Customer>().GetAwaiter().GetResult();
            // A null result or a non-pension product throws. This happens before _closeCommand is
            // replaced, so a failed SetUp leaves the earlier command in place.
            var pensionProduct = customer.GetProduct(policyNumber) as PensionProduct ?? throw new InvalidOperationException(InvalidProductMessage);

            _closeCommand = closeCommand;

            HeaderImageData = new ImageData(ImageSource.Uri, uri.AbsoluteUri);

            EmailConfirmationText = (string.Format(_changeRetirementAgeResources.ChangeAgeSuccessDescriptionOneText, customer.Profile.Email),
                                     customer.Profile.Email);
            DescriptionText = (string.Format(_changeRetirementAgeResources.ChangeAgeSuccessDescriptionTwoText, _changeRetirementAgeResources.AboutThreeDaysText),
                               _changeRetirementAgeResources.AboutThreeDaysText);
            // The command's string parameter is ignored.
            CloseViewModel = new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(_ => CloseCommand()),
                                                        text: _changeRetirementAgeResources.ChangeAgeSuccessCloseText,
                                                        styleType: CallToActionStyleType.Link,
                                                        textStyle: ElementTextStyle.HeadingTwo);
        }

        private async Task CloseCommand()
        {
            // Subscribers are notified before the close command runs.
            UserEvent?.Invoke(this, new YourRetirementAgeMakeAChangeSuccessEventArgs(YourRetirementAgeMakeAChangeSuccessEventType.CloseTapped));
            await _closeCommand.ExecuteAsync();
        }
    }
}
