/*
 * Builds the MFA deactivation prompt screen and handles its Continue button. CreateElementSections
 * stores the context model and hands its popup presenter to the shared alerts. It then returns two
 * sections: an image with header and body text, followed by the Continue button. Pressing Continue
 * asks the behavior to generate a factor while a progress popup is shown. On success it hands the
 * contact detail and quiet window to the model's disable command. Otherwise it shows the "too
 * soon", no-connectivity or server-error alert that fits the result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Behaviors.Authentication.Verification;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Results.Errors;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Authentication;
using Bellalin.Mobile.ViewModels.Resources;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class MfaDeactivationOperation : BaseViewModelOperation, IElementSectionViewModelOperation<MfaDeactivationOperationModel>
    {
        /// <summary>
        /// Name of a locally bundled image, resolved through ImageSource.Local.
        /// </summary>
        const string ImageName = "mfa_deactivation_prompt";
        /// <summary>
        /// Identifier attached to the Continue button element.
        /// </summary>
        const string ButtonContinueIdentifier = "ButtonContinue";

        /// <summary>
        /// Set by CreateElementSections. ContinueAction reads it, so the button only works after
        /// the sections have been created from a context.
        /// </summary>
        MfaDeactivationOperationModel _operationModel;

        readonly IMfaResources _resources;
        readonly IMfaBehavior _mfaBehavior;
        readonly IMfaAlerts _mfaAlerts;

        public MfaDeactivationOperation(IMfaResources resources, IMfaBehavior mfaBehavior, IMfaAlerts mfaAlerts)
        {
            _resources = resources;
            _mfaBehavior = mfaBehavior;
            _mfaAlerts = mfaAlerts;
        }

        /// <summary>
        /// Must run before any alert can be shown, because it is what wires the shared alerts to
        /// this context's presenter.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(MfaDeactivationOperationModel context)
        {
            _operationModel = context;
            _mfaAlerts.Setup(_operationModel.SimplePopupPresenter);

            var imageSection = new ElementSectionViewModel
            {
                SectionKey = 0,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        Elements = new List<ElementViewModel>
                        {
                            CreateImage(), //0
                            CreateHeader(), //1
                            CreateBody(), // 2
                        },
                    },
                },
            };

            // The button gets its own section key (1), separate from the image and text content in
            // section 0.
            var buttonSection = new ElementSectionViewModel
            {
                SectionKey = 1,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        Elements = new List<ElementViewModel>
                        {
                            CreateContinueButton(), // 3
                        },
                    },
                },
            };

            return new List<ElementSectionViewModel> { imageSection, buttonSection };
        }

        ElementViewModel CreateHeader() => new ElementTextViewModel(_resources.DeactivationHeader, ElementTextStyle.Heading1, new ElementMargins(ElementMargin.Medium, ElementMargin.ExtraLarge, ElementMargin.Medium, ElementMargin.None), Alignment.Center, null);

        ElementViewModel CreateBody() => new ElementTextViewModel(_resources.DeactivationBody, ElementTextStyle.Heading3, new ElementMargins(ElementMargin.Medium, ElementMargin.Medium, ElementMargin.Medium, ElementMargin.None), Alignment.Center, null);

        ElementViewModel CreateImage() => new ElementImageViewModel(new ImageData(ImageSource.Local, ImageName), ImageSize.Default, new ElementMargins(ElementMargin.Medium, ElementMargin.ExtraLarge, ElementMargin.Medium, ElementMargin.None));

        ElementViewModel CreateContinueButton() => new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(ContinueAction), CallToActionStyleType.Primary, _resources.Continue, null, ElementTextStyle.Heading3, new ElementMargins(ElementMargin.Medium, ElementMargin.None, ElementMargin.Medium, ElementMargin.Large), ButtonContinueIdentifier);

        /// <summary>
        /// The button's string argument is not used here.
        /// </summary>
        async Task ContinueAction(string args)
        {
            // The progress popup covers the whole factor request and is dismissed before any
            // branch runs, so the later alerts or navigation appear without it.
            _operationModel.SimplePopupPresenter.ShowProgress(string.Empty);

            var generateFactor = await _mfaBehavior.GenerateFactor();

            await _operationModel.SimplePopupPresenter.DismissProgressAsync();

            // When ResultData is null, the null-conditional gives a null status, which falls to
            // the default branch. That branch then looks only at the error.
            switch (generateFactor.ResultData?.Status)
            {
                case MfaFactorGenerationStatus.Success:

                    // The tuple fills DisableMfaCommand's (phoneNumber, quietWindowRemaining)
                    // parameter. The quiet window in seconds is passed as text, so for example 30
                    // becomes "30".
                    await _operationModel.DisableMfaCommand.ExecuteAsync((generateFactor.ResultData.FactorContactDetail, generateFactor.ResultData.GenerateOtpQuietWindowRemaining.ToString()));
                    break;
                case MfaFactorGenerationStatus.LastRequestTooSoon:

                    // The remaining seconds are turned into minute or second wording by the alerts
                    // class.
                    _mfaAlerts.TooSoonSinceLastRequestAlert(generateFactor.ResultData.GenerateOtpQuietWindowRemaining, _resources.TooSoonSinceLastCodeTryAgainMessage);
                    break;
                default:

                    // A ConnectionError gets the connectivity alert, and any other error or
                    // unknown status gets the generic technical-issue alert.
                    if (generateFactor.Error is ConnectionError)
                    {
                        _mfaAlerts.NeedInternetConnectivityAlert();
                    }
                    else
                    {
                        _mfaAlerts.ServerErrorAlert(_resources.TechnicalIssue, _resources.TryAgainMessage);
                    }

                    break;
            }
        }
    }
}
