/*
 * Builds the screen content for the Calsaro single-payment guide as one section, plus a popup that
 * lists payment types which are not accepted. CreateElementSections stores the caller's model and
 * then builds an intro, three numbered steps with step images, and a footnote. Step two has a
 * tappable link. Tapping it builds the alert, awaits the model's PaymentTypesNotAcceptedCommand,
 * and then shows the alert through the popup presenter. The link handler and the alert's OK button
 * both read the stored model, so CreateElementSections must run before the link can be tapped.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Environment = System.Environment;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    /// <summary>
    /// Turns resource strings into element view models. Its only state is the model captured by the
    /// most recent CreateElementSections call.
    /// </summary>
    public class SinglePaymentCalsaroOperation : BaseViewModelOperation,
                                                 IElementSectionViewModelOperation<SinglePaymentCalsaroOperationModel>
    {
        /// <summary>
        /// Embedded image names shown beside steps one to three, matched in order with the step
        /// descriptions.
        /// </summary>
        private const string ImageNameStepOne = "icon_pension_single_payment_intro_step_1";
        private const string ImageNameStepTwo = "icon_pension_single_payment_intro_step_2";
        private const string ImageNameStepThree = "icon_pension_single_payment_intro_step_3";
        /// <summary>
        /// Passed to step two's link view model in the argument slot where steps one and three pass
        /// null.
        /// </summary>
        private const string LabelPaymentTypesNotAccepted = "LabelPaymentTypesNotAccepted";
        /// <summary>
        /// Embedded image used by every row of the not-accepted alert.
        /// </summary>
        private const string PaymentTypesNotAcceptedAlertItemImage = "icon_red_cross";

        /// <summary>
        /// Set by CreateElementSections and read later, when the link or the alert's OK button is
        /// tapped. A second call replaces it for commands created earlier too.
        /// </summary>
        private SinglePaymentCalsaroOperationModel _operationModel;

        private readonly ISinglePaymentCalsaroResources _resources;
        private readonly ISimplePopupPresenter _simplePopupPresenter;

        public SinglePaymentCalsaroOperation(ISinglePaymentCalsaroResources resources,
                                             ISimplePopupPresenter simplePopupPresenter)
        {
            _resources = resources;
            _simplePopupPresenter = simplePopupPresenter;
        }

        /// <summary>
        /// Stores the context before building anything, because the link command and the alert
        /// resolve their model commands from this field, not from a copy.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(SinglePaymentCalsaroOperationModel context)
        {
            _operationModel = context;

            return new List<ElementSectionViewModel>
            {
                CreateSinglePaymentsSectionOne()
            };
        }

        /// <summary>
        /// The elements render in list order: intro, then a title and an imaged description for
        /// each of the three steps, then a footnote. All three step titles share the same margins.
        /// </summary>
        private ElementSectionViewModel CreateSinglePaymentsSectionOne()
        {
            return new ElementSectionViewModel
            {
                SectionKey = 0,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        // Only step two's description gets a link list, a true flag and a label.
                        // Steps one and three pass null, false and null in those slots.
                        Elements = new List<ElementViewModel>
                        {
                            new ElementTextViewModel(
                                _resources.MakePaymentIntro,
                                ElementTextStyle.BodyContentPrimary,
                                ElementMargins.External().AndBottom().MediumExternal()),
                            new ElementTextViewModel(
                                _resources.StepOneTitle,
                                ElementTextStyle.PrimarySubtitle2,
                                new ElementMargins(ElementMargin.XXLarge,
                                                   ElementMargin.None,
                                                   ElementMargin.Large,
                                                   ElementMargin.None)),
                            new ElementLinksWithLeadingImageViewModel(
                                new ElementLinksViewModel(null,
                                                          _resources.StepOneDescription,
                                                          false,
                                                          null,
                                                          ElementTextStyle.BodyContentPrimary,
                                                          null,
                                                          null,
                                                          Alignment.Start,
                                                          null,
                                                          ElementTextStyle.BodyContentSecondary),
                                new ImageData (ImageSource.EmbeddedResources,
                                               ImageNameStepOne),
                                LeadingImageSize.Medium,
                                ElementMargins.External().AndTop().Internal()),
                            new ElementTextViewModel(
                                _resources.StepTwoTitle,
                                ElementTextStyle.PrimarySubtitle2,
                                new ElementMargins(ElementMargin.XXLarge,
                                                   ElementMargin.None,
                                                   ElementMargin.Large,
                                                   ElementMargin.None)),
                            new ElementLinksWithLeadingImageViewModel(
                                new ElementLinksViewModel(CreatePaymentTypesNotAcceptedCommand(),
                                                          _resources.StepTwoDescription
                                                              + Environment.NewLine
                                                              + _resources.PaymentTypesNotAccepted,
                                                          true,
                                                          null,
                                                          ElementTextStyle.BodyContentPrimary,
                                                          null,
                                                          LabelPaymentTypesNotAccepted,
                                                          Alignment.Start,
                                                          null,
                                                          ElementTextStyle.BodyContentSecondary),
                                new ImageData (ImageSource.EmbeddedResources,
                                               ImageNameStepTwo),
                                LeadingImageSize.Medium,
                                ElementMargins.External().AndTop().Internal()),
                            new ElementTextViewModel(
                                _resources.StepThreeTitle,
                                ElementTextStyle.PrimarySubtitle2,
                                new ElementMargins(ElementMargin.XXLarge,
                                                   ElementMargin.None,
                                                   ElementMargin.Large,
                                                   ElementMargin.None)),
                            new ElementLinksWithLeadingImageViewModel(
                                new ElementLinksViewModel(null,
                                                          _resources.StepThreeDescription,
                                                          false,
                                                          null,
                                                          ElementTextStyle.BodyContentPrimary,
                                                          null,
                                                          null,
                                                          Alignment.Start,
                                                          null,
                                                          ElementTextStyle.BodyContentSecondary),
                                new ImageData (ImageSource.EmbeddedResources,
                                               ImageNameStepThree),
                                LeadingImageSize.Medium,
                                ElementMargins.External().AndTop().Internal()),
                            new ElementTextViewModel(
                                _resources.MakePaymentFooter,
                                ElementTextStyle.BodyDetailsFootnoteLight,
                                new ElementMargins(ElementMargin.Large,
                                                   ElementMargin.None))
                        }
                    }
                }
            };
        }

        /// <summary>
        /// The link key is the same PaymentTypesNotAccepted text that step two appends to its
        /// description after a newline, so the keyed text is always present in the description
        /// string. Tapping it runs PaymentTypesNotAcceptedCommand.
        /// </summary>
        private List<KeyValuePair<string, IAsyncCommand>> CreatePaymentTypesNotAcceptedCommand()
        {
            return new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(
                    _resources.PaymentTypesNotAccepted,
                    new NonMvvmCrossAsyncCommand(PaymentTypesNotAcceptedCommand))
            };
        }

        /// <summary>
        /// Order of steps: build the alert, await the model's command, then show the alert. The
        /// popup appears only after that command completes.
        /// </summary>
        private async Task PaymentTypesNotAcceptedCommand()
        {
            // The alert is built before the await, so its OK action takes the confirmation command
            // the model holds at this moment.
            var alertViewModel = CreatePaymentTypesNotAcceptedAlert();
            // Passes null as the command parameter. If this command throws, the alert is never
            // shown.
            await _operationModel.PaymentTypesNotAcceptedCommand.ExecuteAsync(null);
            _simplePopupPresenter.ShowElementBasedAlert(alertViewModel);
        }

        /// <summary>
        /// Builds a cancelable alert: a subtitle, a body paragraph, and five red-cross rows (credit
        /// cards, company accounts, preloaded cards, non-UK bank accounts, others). The single
        /// neutral button is labelled with the common OK string.
        /// </summary>
        private ElementBasedAlertViewModel CreatePaymentTypesNotAcceptedAlert()
        {
            return new ElementBasedAlertViewModel()
            {
                ElementViewModels = new List<ElementViewModel>
                {
                    new ElementTextViewModel(
                        _resources.PaymentTypesNotAccepted,
                        ElementTextStyle.PrimarySubtitle1,
                        ElementMargins.External().AndBottom().None()),
                    new ElementTextViewModel(
                        _resources.PaymentTypesNotAcceptedPopupBody,
                        ElementTextStyle.BodyContentPrimary,
                        ElementMargins.ExternalNone().AndTop().Internal()),
                    CreatePaymentTypesNotAcceptedAlertItem(_resources.CreditCards),
                    CreatePaymentTypesNotAcceptedAlertItem(_resources.CompanyAccounts),
                    CreatePaymentTypesNotAcceptedAlertItem(_resources.PreloadedCards),
                    CreatePaymentTypesNotAcceptedAlertItem(_resources.NonUkBankAccounts),
                    CreatePaymentTypesNotAcceptedAlertItem(_resources.Others)
                },
                IsCancelable = true,
                NeutralAction = new System.Tuple<string, IAsyncCommand>(
                    CommonStrings.Ok,
                    _operationModel.PaymentTypesNotAcceptedAlertConfirmationCommand)
            };
        }

        /// <summary>
        /// Builds one alert row. Every row uses the same style, the XSmall red-cross image and the
        /// same margins, so only the text differs.
        /// </summary>
        private ElementTextWithLeadingImageViewModel CreatePaymentTypesNotAcceptedAlertItem(string text)
        {
            return new ElementTextWithLeadingImageViewModel(
                text,
                ElementTextStyle.BodyContentPrimary,
                new ImageData(ImageSource.EmbeddedResources, PaymentTypesNotAcceptedAlertItemImage),
                LeadingImageSize.XSmall,
                ElementMargins.ExternalNone().AndTop().Internal());
        }
    }

    /// <summary>
    /// Filled in by the caller. Both commands are read without a null check, so each must be set
    /// before the link is tapped.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SinglePaymentCalsaroOperationModel
    {
        /// <summary>
        /// Awaited each time the not-accepted link is tapped, before the popup is shown.
        /// </summary>
        public IAsyncCommand PaymentTypesNotAcceptedCommand { get; set; }
        /// <summary>
        /// Becomes the alert's OK button action.
        /// </summary>
        public IAsyncCommand PaymentTypesNotAcceptedAlertConfirmationCommand { get; set; }
    }
}
