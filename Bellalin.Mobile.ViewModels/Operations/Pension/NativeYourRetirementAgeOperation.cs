/*
 * Builds the retirement-age screen for one pension policy as a single element section, and handles
 * taps on its links and button. InitializePensionValues reads the customer, finds the product for
 * the policy number, and caches the ages, the secure policy number and the forecaster flag in
 * fields. CreateElementSections then stores the caller's operation model and builds elements from
 * those cached values, so initialization has to run first. Link taps run optional callbacks on the
 * operation model and then show alerts through the popup presenter. The call-us, change-age,
 * forecaster and planner actions hand off to delegates on the operation model.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Pensions;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    /// <summary>
    /// Builds the native retirement-age screen and routes user actions from it to delegates held on
    /// a YourRetirementAgeOperationModel.
    /// </summary>
    public class NativeYourRetirementAgeOperation : BaseViewModelOperation, IYourRetirementAgeOperation
    {
        /// <summary>
        /// Resource names for the icons of the four step overviews, passed to ImageData with
        /// ImageSource.Resources.
        /// </summary>
        private const string IconOverviewCalendar = "icon_overview_calendar";
        private const string IconOverviewCoins = "icon_overview_coins";
        private const string IconOverviewChart = "icon_overview_chart";
        private const string IconOverviewPhone = "icon_overview_phone";
        /// <summary>
        /// Passed as the dataContext of the change-retirement-age button.
        /// </summary>
        private const string ButtonChangeRetirementAgeContext = "ButtonPrimary";

        /// <summary>
        /// The command delegates read this field when they run, not when they are built, so each
        /// tap uses the model most recently passed to CreateElementSections.
        /// </summary>
        private YourRetirementAgeOperationModel _operationModel;
        /// <summary>
        /// The fields below are set only by InitializePensionValues. Until then they hold their
        /// defaults: 0, false and an empty policy number.
        /// </summary>
        private int _retirementAge;
        private bool _hasTwoRetirementAges;
        private int _nprRetirementAge;
        private int _fprRetirementAge;
        private string _securePolicyNumber;
        private bool _viewFutureOfYourPension;

        private readonly IYourRetirementAgeNativeResources _resources;
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly ISimplePopupPresenter _simplePopupPresenter;
        private readonly IRetirementAgeCalculator _retirementAgeCalculator;

        public NativeYourRetirementAgeOperation(IYourRetirementAgeNativeResources resources, IBasicRepository<Customer> customerRepository, ISimplePopupPresenter simplePopupPresenter, IRetirementAgeCalculator retirementAgeCalculator)
        {
            // A default model ensures the field is never null if a command runs before
            // CreateElementSections supplies one.
            _operationModel = new YourRetirementAgeOperationModel();
            _securePolicyNumber = string.Empty;

            _resources = resources;
            _customerRepository = customerRepository;
            _simplePopupPresenter = simplePopupPresenter;
            _retirementAgeCalculator = retirementAgeCalculator;
        }

        /// <summary>
        /// Keeps the given model for later taps and returns exactly one section built from the
        /// cached pension values.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(YourRetirementAgeOperationModel operationModel)
        {
            _operationModel = operationModel;

            return new List<ElementSectionViewModel>
            {
                CreateElementsSection(_retirementAge.ToString())
            };
        }

        public void InitializePensionValues(string policyNumber)
        {
            // Blocks on the repository task; GetAwaiter().GetResult() rethrows the task's own
            // exception rather than wrapping it in an AggregateException.
            var customer = _customerRepository.Get<Customer>().GetAwaiter().GetResult();
            var product = customer.GetProduct(policyNumber);
            // A product not found for the policy number leaves the secure number as the empty
            // string, which the call-us, change-age and forecaster actions then receive.
            _securePolicyNumber = product?.SecurePolicyNumber ?? string.Empty;

            // For a product that is not a PensionProduct, the age, flag and two-ages fields keep
            // whatever values they held before this call.
            var pensionProduct = product as PensionProduct;
            if(pensionProduct != null)
            {
                _retirementAge = pensionProduct.RetirementAge;
                _viewFutureOfYourPension = pensionProduct.AdditionalInformationAvailability.ViewFutureOfYourPension;
                // The calculator fills both out fields. Its boolean result selects the two-line
                // rights header in CreateElementsSection instead of the single age header.
                _hasTwoRetirementAges = _retirementAgeCalculator.HasBothNonProtectedAndFormerProtectedRights(customer, pensionProduct, out _nprRetirementAge, out _fprRetirementAge);
            }
        }

        private ElementSectionViewModel CreateElementsSection(string retirementAge)
        {
            // The age is formatted twice. For age 65, HeaderAgeFormat receives "65", and that
            // result is placed into HeaderTextFormat; header is later passed as bold text, so only
            // the age part is emphasised.
            var header = string.Format(_resources.HeaderAgeFormat, retirementAge);
            var headerText = string.Format(_resources.HeaderTextFormat, header);
            // The same chosen text is both inserted into the section 3 body and used as that
            // body's link key, so label and link stay in step with the flag.
            var retirementInformationText = _viewFutureOfYourPension ? _resources.RetirementInformationPopupRetirementForecasterText : _resources.RetirementInformationPopupRetirementPlannerText;
            var section3Body = string.Format(_resources.Section3Body, retirementInformationText);


            // The lambdas adapt the string-parameter command methods to parameterless commands by
            // passing null, which those methods ignore.
            var step3Links = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(retirementInformationText, new NonMvvmCrossAsyncCommand(() => RetirementInformationCommand(null)))
            };

            var step4Links = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(_resources.Section4BodyLinkText, new NonMvvmCrossAsyncCommand(() => CallUsCommand(null)))
            };

            var elements = new List<ElementViewModel>();

            ElementMargins margins = default(ElementMargins);
            // With both rights, three elements are added: a heading, then one line per rights
            // type. Each line links its rights name to an explanatory alert and bolds its
            // formatted age. Otherwise a single header is added.
            if(_hasTwoRetirementAges)
            {
                elements.Add(new ElementLinksViewModel(null, _resources.NprFprHeaderText, false, style: ElementTextStyle.SectionHeader3));

                // Here the int ages are formatted directly, whereas the single-age header receives
                // the age already converted to a string.
                var nprAgeText = string.Format(_resources.HeaderAgeFormat, _nprRetirementAge);
                var nprText = string.Format(_resources.ProtectedRightsFormat, _resources.NonProtectedRightsText, nprAgeText);
                elements.Add(new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>> { 
                    new KeyValuePair<string, IAsyncCommand>(_resources.NonProtectedRightsText, 
                                                            new NonMvvmCrossAsyncCommand(NonProtectedRightsCommand)) 
                }, nprText, true,
                elementMargins: ElementMargins.MakeLeftRight().External().AndTop().Internal(),
                style: ElementTextStyle.SectionHeader3,
                boldTextList: new List<string>{ nprAgeText} ));

                var fprAgeText = string.Format(_resources.HeaderAgeFormat, _fprRetirementAge);
                var fprText = string.Format(_resources.ProtectedRightsFormat, _resources.FormerProtectedRightsText, fprAgeText);
                elements.Add(new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>> { 
                    new KeyValuePair<string, IAsyncCommand>(_resources.FormerProtectedRightsText, 
                                                            new NonMvvmCrossAsyncCommand(FormerProtectedRightsCommand)) 
                }, fprText, true,
                elementMargins: ElementMargins.MakeLeftRight().External().AndTop().Internal(),
                style: ElementTextStyle.SectionHeader3,
                boldTextList: new List<string>{ fprAgeText }));

                margins = ElementMargins.MakeLeft().ExtraExtraLargeExternal();
                margins = margins.AndRight().External().AndTop().External();
            }
            else
            {
                elements.Add(new ElementLinksViewModel(null, headerText, false, style: ElementTextStyle.SectionHeader3, boldTextList: new List<string>{ header }));

                margins = ElementMargins.MakeLeft().ExtraExtraLargeExternal();
                margins = margins.AndRight().External();
            }

            // The four step overviews and the change button come after the header elements in both
            // layouts. They are added in this order: calendar, chart, coins, phone, then the
            // button.
            elements.AddRange(new List<ElementViewModel>
            {
                new ElementStepOverviewViewModel(_resources.Section1Title, new ElementLinksViewModel(null, _resources.Section1Body, false, style: ElementTextStyle.SectionHeader6), new ImageData(ImageSource.Resources, IconOverviewCalendar)),
                new ElementStepOverviewViewModel(_resources.Section2Title, new ElementLinksViewModel(null, _resources.Section2Body, false, style: ElementTextStyle.SectionHeader6), new ImageData(ImageSource.Resources, IconOverviewChart)),
                new ElementStepOverviewViewModel(_resources.Section3Title, new ElementLinksViewModel(step3Links, section3Body, true, style: ElementTextStyle.SectionHeader6), new ImageData(ImageSource.Resources, IconOverviewCoins)),
                new ElementStepOverviewViewModel(_resources.Section4Title, new ElementLinksViewModel(step4Links, _resources.Section4Body, true, style: ElementTextStyle.SectionHeader6), new ImageData(ImageSource.Resources, IconOverviewPhone)),
                new ElementActionViewModel(new NonMvvmCrossAsyncCommand<string>(ChangeRetirementAgeCommand), CallToActionStyleType.ButtonPrimary, _resources.ButtonText, textStyle: ElementTextStyle.SectionHeader5, dataContext: ButtonChangeRetirementAgeContext)
            });

            // The whole screen is one section with key 0 holding one collection of all the
            // elements.
            return new ElementSectionViewModel
            {
                SectionKey = 0,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        Elements = elements
                    }
                }
            };
        }

        /// <summary>
        /// Awaits the optional tap callback before building the alert, so the alert appears only
        /// after the callback completes; an exception from it stops the alert.
        /// </summary>
        private async Task NonProtectedRightsCommand()
        {
            if(_operationModel.NonProtectedRightsTappedAction != null)
            {
                await _operationModel.NonProtectedRightsTappedAction();
            }

            var alertViewModel = new ElementBasedAlertViewModel
            {
                ElementViewModels = new List<ElementViewModel>
                {
                    new ElementTextViewModel(_resources.NonProtectedRightsText, ElementTextStyle.AlertTitle, ElementMargins.External()),
                    new ElementTextViewModel(_resources.NonProtectedRightsDescriptionText, ElementTextStyle.SectionHeader6, ElementMargins.ExternalNoneExternalExternal())
                }, 
                NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok, null)
            };

            _simplePopupPresenter.ShowElementBasedAlert(alertViewModel);
        }

        /// <summary>
        /// Mirrors NonProtectedRightsCommand, using the former-protected callback and texts.
        /// </summary>
        private async Task FormerProtectedRightsCommand()
        {
            if (_operationModel.FormerProtectedRightsTappedAction != null)
            {
                await _operationModel.FormerProtectedRightsTappedAction();
            }

            var alertViewModel = new ElementBasedAlertViewModel
            {
                ElementViewModels = new List<ElementViewModel>
                {
                    new ElementTextViewModel(_resources.FormerProtectedRightsText, ElementTextStyle.AlertTitle, ElementMargins.External()),
                    new ElementTextViewModel(_resources.FormerProtectedRightsDescriptionText, ElementTextStyle.SectionHeader6, ElementMargins.ExternalNoneExternalExternal())
                },
                NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok, null)
            };

            _simplePopupPresenter.ShowElementBasedAlert(alertViewModel);
        }

        /// <summary>
        /// Unlike the tapped callbacks, CallUsAction is invoked without a null check, so the
        /// operation model must provide it.
        /// </summary>
        private async Task CallUsCommand(string arg)
        {
            await _operationModel.CallUsAction(_securePolicyNumber);
        }

        /// <summary>
        /// Shows a second alert whose link goes to the forecaster when the flag is set and to the
        /// planner otherwise. It uses the same flag and link text as the section 3 body. The
        /// command is chosen before the optional tap callback is awaited.
        /// </summary>
        private async Task RetirementInformationCommand(string arg)
        {
            var part3Format = _resources.RetirementInformationPopupBodyPart2Format;
            var part3Link = _viewFutureOfYourPension ? _resources.RetirementInformationPopupRetirementForecasterText : _resources.RetirementInformationPopupRetirementPlannerText;
            var part3Text = string.Format(part3Format, part3Link);
            var part3Command = _viewFutureOfYourPension ? new NonMvvmCrossAsyncCommand(RetirementForecasterAction) : new NonMvvmCrossAsyncCommand(RetirementPlannerAction);

            if(_operationModel.RetirementInformationTappedAction != null)
            {
                await _operationModel.RetirementInformationTappedAction();
            }

            var alertViewModel = new ElementBasedAlertViewModel
            {
                ElementViewModels = new List<ElementViewModel>
                {
                    new ElementTextViewModel(_resources.RetirementInformationPopupTitle, ElementTextStyle.AlertTitle, ElementMargins.External()),
                    new ElementTextViewModel(_resources.RetirementInformationPopupBodyPart1Text, ElementTextStyle.SectionHeader6, ElementMargins.ExternalNoneExternalExternal()),
                    new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>>
                                                { 
                                                    new KeyValuePair<string, IAsyncCommand>(part3Link, part3Command) 
                                                }, part3Text, true, ElementMargins.ExternalNoneExternalExternal(), ElementTextStyle.SectionHeader6)
                },
                NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok, null)
            };

            _simplePopupPresenter.ShowElementBasedAlert(alertViewModel);
        }

        /// <summary>
        /// Closes the open alert first and only then calls the model's forecaster delegate, passing
        /// the secure policy number.
        /// </summary>
        private async Task RetirementForecasterAction()
        {
            await _simplePopupPresenter.DismissElementBasedAlertAsync();
            await _operationModel.RetirementForecasterAction(_securePolicyNumber);
        }

        /// <summary>
        /// Same as the forecaster path, but the planner delegate takes no policy number.
        /// </summary>
        private async Task RetirementPlannerAction()
        {
            await _simplePopupPresenter.DismissElementBasedAlertAsync();
            await _operationModel.RetirementPlannerAction();
        }

        /// <summary>
        /// The string argument supplied by the generic command is ignored; the cached secure policy
        /// number is passed instead.
        /// </summary>
        private async Task ChangeRetirementAgeCommand(string arg)
        {
            await _operationModel.ChangeRetirementAgeAction(_securePolicyNumber);
        }
    }
}
