/*
 * Builds the screen content for an in-app identity check before a single payment, as a flat list
 * of element view models that a containing view model displays. Initialize takes a model of
 * caller-supplied commands and passes it to CreateElements. CreateElements joins a content-server
 * icon path to the configured base URL, decides from the device idiom whether a call-us link is
 * shown, and fills the list in display order. Assigning the Elements property notifies the
 * containing view model, so Initialize must run before the elements are read, which are otherwise
 * null.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Resource;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class SinglePaymentInAppIdentityCheckOperation : BaseViewModelOperation, ISinglePaymentInAppIdentityCheckOperation
    {        
        /// <summary>
        /// Relative path that CreateElements appends to ServerConfiguration.ContentBaseUrl to build
        /// the remote URL of the heading icon.
        /// </summary>
        private const string IdentityCheckIconImagePath = @"shared/mobile/solsavia/icons/single-policy-holder-badge-square.png";
        /// <summary>
        /// Stays null until Initialize runs, because the constructor does not build any elements.
        /// </summary>
        private IList<ElementViewModel> _elements;
        private readonly ISinglePaymentInAppIdentityCheckResources _resources;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ServerConfiguration _serverConfig;

        /// <summary>
        /// The setter is private, so only Initialize replaces the list. Each assignment raises a
        /// change notification through the containing view model so that bound views pick up the
        /// new list.
        /// </summary>
        public IList<ElementViewModel> Elements
        {
            get { return _elements; }
            private set
            {
                _elements = value;
                RaisePropertyChangedForContainingViewModel();
            }
        }

        /// <summary>
        /// Only stores its dependencies. Resources, device info and server configuration are read
        /// later, when Initialize calls CreateElements.
        /// </summary>
        public SinglePaymentInAppIdentityCheckOperation(ISinglePaymentInAppIdentityCheckResources singlePaymentInAppIdentityCheckResources, IDeviceInfo deviceInfo, ServerConfiguration serverConfig)
        {
            _resources = singlePaymentInAppIdentityCheckResources;
            _deviceInfo = deviceInfo;
            _serverConfig = serverConfig;
        }

        public void Initialize(SinglePaymentInAppIdentityCheckOperationModel model)
        {
            // Calling Initialize again builds a new list of new element instances. Any state held
            // by the previous input elements is not carried over.
            Elements = CreateElements(model);
        }

        private IList<ElementViewModel> CreateElements(SinglePaymentInAppIdentityCheckOperationModel operationModel)
        {
            // The image element is given this URI's AbsoluteUri string, so the icon loads from the
            // content server and not from the app bundle.
            var identityCheckIconUri = UriConcatenator.CreateUri(_serverConfig.ContentBaseUrl, IdentityCheckIconImagePath);

            // On a tablet the list is empty, so the links element below shows its text with no
            // link. On any other idiom it holds one entry pairing the CallUsLink text with the
            // model's CallUsCommand.
            IList<KeyValuePair<string, IAsyncCommand>> callUsLinks = _deviceInfo.DeviceIdiom == DeviceIdiom.Tablet
                ? new List<KeyValuePair<string, IAsyncCommand>>()
                : new List<KeyValuePair<string, IAsyncCommand>>
                {
                    new KeyValuePair<string, IAsyncCommand>(_resources.CallUsLink, operationModel.CallUsCommand)
                };
            
            // Unlike the call-us link, the learn-more link is added on every device and runs the
            // model's FraudCheckInfoCommand.
            IList<KeyValuePair<string, IAsyncCommand>> fraudCheckLinks = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(_resources.LearnMoreLink, operationModel.FraudCheckInfoCommand)
            };

            // List order is display order. It runs from icon and heading to the bank-transfer
            // intro, then a divider and the account-details block, where each label comes just
            // before its input. The account-number and sort-code inputs use their own input masks.
            // A second divider follows, then the credit-footprint note and the Next action bound
            // to NextCommand.
            return new List<ElementViewModel>()
            {
                new ElementImageViewModel(new ImageData(ImageSource.Remote, identityCheckIconUri.AbsoluteUri), ImageSize.Standard),
                new ElementTextViewModel(_resources.IdentityCheck, ElementTextStyle.ListItemTitle, Alignment.Center),
                new ElementLinksViewModel(callUsLinks, _resources.ProvidePaymentDetails, true, style: ElementTextStyle.ListItemBody) { Alignment = Alignment.Center },
                new ElementTextViewModel(_resources.MakeBankTransfer, ElementTextStyle.BodyText, Alignment.Center),
                new ElementDividerViewModel(),
                new ElementTextViewModel(_resources.ConfirmAccountDetails, ElementTextStyle.ListItemTitle),
                new ElementLinksViewModel(fraudCheckLinks, _resources.AntiLaunderingInfo, true, style: ElementTextStyle.ListItemBody),
                new ElementTextViewModel(_resources.AccountHolderName, ElementTextStyle.BodyTextBlack),
                new ElementTextInputViewModel(null, null, _resources.EnterPlaceHolder),
                new ElementTextViewModel(_resources.AccountNumber, ElementTextStyle.BodyTextBlack),
                new ElementTextInputViewModel(null, null, _resources.EnterPlaceHolder, inputMaskType: InputMaskType.AccountNumber),
                new ElementTextViewModel(_resources.SortCode, ElementTextStyle.BodyTextBlack),
                new ElementTextInputViewModel(null, null, _resources.EnterPlaceHolder, inputMaskType: InputMaskType.SortCode),
                new ElementTextViewModel(_resources.BuildingSocietyRollNumber, ElementTextStyle.BodyTextBlack),
                new ElementTextInputViewModel(null, null, _resources.EnterPlaceHolder, null, InputMaskType.None, null, true),
                new ElementDividerViewModel(),                
                new ElementTextViewModel(_resources.CreditFileFootprint, ElementTextStyle.ListItemBody),
                new ElementActionViewModel(operationModel.NextCommand, CallToActionStyleType.Standard, _resources.Next)
            };
        }
    }

    /// <summary>
    /// Carries the commands the identity-check screen binds to links and to the Next button. The
    /// caller sets them before calling Initialize.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class SinglePaymentInAppIdentityCheckOperationModel
    {
        public IAsyncCommand CallUsCommand { get; set; }

        public IAsyncCommand FraudCheckInfoCommand { get; set; }

        /// <summary>
        /// Unlike the two link commands, this one is generic over a string parameter and is passed
        /// to the action element.
        /// </summary>
        public IAsyncCommand<string> NextCommand { get; set; }
    }
}
