/*
 * Builds the content of a pension help screen: an advice link, a call button with a contact
 * number, and a block holding the policy number, opening hours and a privacy note. Initialize
 * stores whether the screen is for a single payment and whether the customer's policy is a pension
 * with one particular provider. It then fills a model with resource defaults chosen from those two
 * flags and replaces the number and hours with service support data when that data is complete.
 * CreateElementSections turns the model into three sections and reads the same two flags, so
 * Initialize must run first on the same instance.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.ViewModels.Constants;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class HelpPensionOperation : BaseViewModelOperation, IHelpPensionOperation
    {
        /// <summary>
        /// Both flags are set in Initialize and read again when sections are built, so they reflect
        /// the most recent Initialize call on this instance.
        /// </summary>
        private bool _makeSinglePayment;
        private bool _isMyMoneyProduct;

        private readonly IPensionDetailsDataBehavior _detailsDataBehavior;
        private readonly IHelpPensionResources _resources;
        private readonly IBasicRepository<Customer> _customerRepository;

        public HelpPensionOperation(IPensionDetailsDataBehavior detailsDataBehavior, IHelpPensionResources resources, IBasicRepository<Customer> customerRepository)
        {
            _detailsDataBehavior = detailsDataBehavior;
            _resources = resources;
            _customerRepository = customerRepository;
        }

        public async Task<HelpPensionOperationModel> Initialize(string policyNumber, IAsyncCommand<string> dialerAction, IAsyncCommand openUrlAction, bool makeSinglePayment = false)
        {
            _makeSinglePayment = makeSinglePayment;

            var customer = await _customerRepository.Get<Customer>();
            // This is true only when the policy's product exists, is a PensionProduct and matches
            // the provider string; a missing product or another product type yields null, which
            // the == true comparison turns into false.
            _isMyMoneyProduct = (customer.GetProduct(policyNumber) as PensionProduct)?.IsPensionWithProvider("MyMoney") == true;

            // The model is created only after both flags are set, because its default contact
            // number and hours are chosen from them.
            var operationModel = CreateOperationModel(policyNumber, dialerAction, openUrlAction);

            // This runs after the defaults are filled, so complete service data overwrites them,
            // while incomplete data leaves the defaults in place.
            await GetSupportData(policyNumber, operationModel);

            return operationModel;
        }

        /// <summary>
        /// The sections come back in the order top, call, bottom, and each one also carries its own
        /// SectionKey from HelpPensionSection.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(HelpPensionOperationModel context)
        {
            return new List<ElementSectionViewModel>
            {
                CreateTopSection(context),
                CreateCallSection(context),
                CreateBottomSection(context)
            };
        }

        #region Private methods

        private ElementSectionViewModel CreateTopSection(HelpPensionOperationModel context)
        {
            var links = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(_resources.HelpGetAdviceAction, context.OpenUrlAction)
            };

            // A single payment screen gets its own call-us heading; every other screen gets the
            // general contact heading.
            var contactUsTitle = _makeSinglePayment ? _resources.HelpPensionSinglePaymentCallUsTitle : _resources.HelpContactUsTitle;

            return new ElementSectionViewModel
            {
                SectionKey = (int)HelpPensionSection.Top,

                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        Elements = new List<ElementViewModel>
                        {
                            new ElementLinksViewModel(links, _resources.HelpGetAdvice, true, new ElementMargins(ElementMargin.Three, ElementMargin.Four, ElementMargin.Three, ElementMargin.Two)),
                            new ElementTextViewModel(contactUsTitle, ElementTextStyle.SubHeading, new ElementMargins(ElementMargin.Three, ElementMargin.Two, ElementMargin.Three, ElementMargin.Three)),
                            new ElementDividerViewModel(new ElementMargins(ElementMargin.Zero))
                        }
                    }
                }
            };
        }

        private ElementSectionViewModel CreateCallSection(HelpPensionOperationModel context)
        {
            // The model's number wins when it is non-empty. Otherwise the fallback repeats the
            // choice made in CreateOperationModel: a single payment with the matched provider
            // picks one enquiries number, another single payment picks the other, and a non single
            // payment screen picks the general enquiries number.
            var actionValue = context.ContactNumber.IsNotNullOrEmpty()
                ? context.ContactNumber
                : _makeSinglePayment ?
                _isMyMoneyProduct ? _resources.MyMoneySinglePaymentGeneralEnquiries : _resources.CalsaroSinglePaymentGeneralEnquiries
                : _resources.HelpGeneralEnquiriesNumber;

            return new ElementSectionViewModel
            {
                SectionKey = (int)HelpPensionSection.Call,

                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        // The chosen number is passed both as the displayed action value and as
                        // the element's DataContext.
                        Elements = new List<ElementViewModel>
                        {
                            new ElementDetailsActionViewModel(context.DialerAction, actionValue, null, ElementTextStyle.ButtonPrimary, DetailsActionStyleType.Phone, new ElementMargins(ElementMargin.Three, ElementMargin.Zero)){ DataContext = actionValue },
                            new ElementDividerViewModel(new ElementMargins(ElementMargin.Zero))
                        }
                    }
                }
            };
        }

        private ElementSectionViewModel CreateBottomSection(HelpPensionOperationModel context)
        {
            // The two margins differ only in their last value: the first is used for a day label
            // and the second for the time under it, so each day and time pair ends with extra
            // space.
            var marginDefacult = new ElementMargins(ElementMargin.Three, ElementMargin.Zero, ElementMargin.Three, ElementMargin.Zero);
            var marginBottom = new ElementMargins(ElementMargin.Three, ElementMargin.Zero, ElementMargin.Three, ElementMargin.Two);

            // All bottom elements sit in one collection. The loop and the disclaimer below append
            // to ElementCollections[0], which is the collection created here, after the policy
            // number reminder built from a format resource.
            var elementSection = new ElementSectionViewModel
            {
                SectionKey = (int)HelpPensionSection.Bottom,

                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel{  Elements = new List<ElementViewModel> { new ElementTextViewModel(string.Format(_resources.HelpPolicyNumberReminderFormat, context.PolicyNumber), ElementTextStyle.ButtonPrimary, new ElementMargins(ElementMargin.Three), new List<string>{context.PolicyNumber}) }},
                }
            };

            // Each entry adds two text elements, the day with a colon and then its time. For
            // example, the three default entries give six elements between the reminder and the
            // disclaimer.
            foreach (var singleHours in context.BusinessHours)
            {
                elementSection.ElementCollections[0].Elements.Add(new ElementTextViewModel(singleHours.Day + ":", ElementTextStyle.SubTitle, marginDefacult));
                elementSection.ElementCollections[0].Elements.Add(new ElementTextViewModel(singleHours.Time, ElementTextStyle.ButtonPrimary, marginBottom));
            }

            elementSection.ElementCollections[0].Elements.Add(new ElementTextViewModel(_resources.HelpPrivacyDisclaimer, ElementTextStyle.Small, new ElementMargins(ElementMargin.Three)));

            return elementSection;
        }

        private async Task GetSupportData(string policyNumber, HelpPensionOperationModel operationModel)
        {
            // The service data is used only when the result and its data are present, the phone
            // number is non-empty and there is at least one support time. All three model fields
            // are then replaced together, so the number and the hours always come from the same
            // source.
            var serviceResult = await _detailsDataBehavior.LoadSupport(policyNumber);
            if (serviceResult?.ResultData != null
                && serviceResult.ResultData.PhoneNumber.IsNotNullOrEmpty()
                && serviceResult.ResultData.SupportTimes?.Count > 0)
            {
                operationModel.PolicyNumber = policyNumber;
                operationModel.ContactNumber = serviceResult.ResultData.PhoneNumber;
                operationModel.BusinessHours = serviceResult.ResultData.SupportTimes;
            }
        }

        private HelpPensionOperationModel CreateOperationModel(string policyNumber, IAsyncCommand<string> dialerAction, IAsyncCommand openUrlAction)
        {
            // The nested conditionals select the defaults. A single payment for the matched
            // provider gets that provider's number and a one-entry schedule. Any other single
            // payment gets the other single payment number and three entries. Every non single
            // payment screen gets the general number and the default three entries.
            return new HelpPensionOperationModel
            {
                PolicyNumber = policyNumber,
                ContactNumber = _makeSinglePayment ? _isMyMoneyProduct ? _resources.MyMoneySinglePaymentGeneralEnquiries : _resources.CalsaroSinglePaymentGeneralEnquiries : _resources.HelpGeneralEnquiriesNumber,
                BusinessHours = _makeSinglePayment ? _isMyMoneyProduct ? CreateSinglePaymentMyMoneyOperationModel() : CreateSinglePaymentOperationModel() : CreateDefaultOperationModel(),
                DialerAction = dialerAction,
                OpenUrlAction = openUrlAction,
                MakeSinglePayment = _makeSinglePayment
            };
        }

        /// <summary>
        /// This has the same days as the default schedule, but the weekday hours come from a single
        /// payment resource; the Saturday and Sunday values are shared with the default.
        /// </summary>
        private IList<BusinessHours> CreateSinglePaymentOperationModel()
        {
            return new List<BusinessHours>()
            {
                new BusinessHours{ Day = _resources.HelpHoursMondayToFridayTitle, Time = _resources.HelpPensionSinglePaymentHoursMondayToFridayValue},
                new BusinessHours{ Day = _resources.HelpHoursSaturdayTitle, Time = _resources.HelpHoursSaturdayValue },
                new BusinessHours{ Day = _resources.HelpHoursSundayTitle, Time = _resources.HelpHoursSundayValue }
            };
        }

        /// <summary>
        /// Only a weekday entry is produced, so the bottom section shows a single day and time
        /// pair.
        /// </summary>
        private IList<BusinessHours> CreateSinglePaymentMyMoneyOperationModel()
        {
            return new List<BusinessHours>()
            {
                new BusinessHours{ Day = _resources.HelpHoursMondayToFridayTitle, Time = _resources.HelpPensionSinglePaymentMyMoneyHoursMondayToFridayValue}
            };
        }

        private IList<BusinessHours> CreateDefaultOperationModel()
        {
            return new List<BusinessHours>()
            {
                new BusinessHours{ Day = _resources.HelpHoursMondayToFridayTitle, Time = _resources.HelpHoursMondayToFridayValue},
                new BusinessHours{ Day = _resources.HelpHoursSaturdayTitle, Time = _resources.HelpHoursSaturdayValue },
                new BusinessHours{ Day = _resources.HelpHoursSundayTitle, Time = _resources.HelpHoursSundayValue }
            };
        }

        #endregion
    }
}
