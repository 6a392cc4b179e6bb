/*
 * Builds the display elements for a policy renewal offer and routes the user's taps back to the
 * caller. Initialize loads the customer, finds the policy by its secure number, and assembles a
 * header, title, documents notice, new and previous premium cards, a begin-renewal button and an
 * important-information link. Each button or link wraps a private handler that forwards to a
 * callback on the stored RenewYourPolicyOperationModel, so handlers do nothing until Initialize
 * has run. The model class at the end carries the policy number and those callbacks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources.Renew;
using Bellalin.Mobile.ViewModels.Support.Products.Converters;

namespace Bellalin.Mobile.ViewModels.Operations.Renew
{
	public class RenewYourPolicyOperation : BaseViewModelOperation, IRenewYourPolicyOperation
	{
		private const string OfferHeaderImageNameMotor = "offer_header_motor";
		private const string OfferHeaderImageNameHome = "offer_header_home";
		/// <summary>
		/// Keys are exact runtime types, matched through GetType(), so a subclass of either product
		/// type finds no entry and the lookup yields null.
		/// </summary>
		private readonly IDictionary<Type, string> _productTypeToAutomatedDecisionUrl = new Dictionary<Type, string>
		{
			{typeof(MotorProduct), "https://www.insurer.example/documents/idd/motor/motor-insurance"},
			{typeof(HomeProduct), "https://www.insurer.example/documents/idd/home/home-insurance"}
		};
		/// <summary>
		/// Uses the same exact-type keying as the URL map; an unmapped type leaves the header image
		/// name null.
		/// </summary>
		private readonly IDictionary<Type, string> _productTypeToImageHeaderNameLookup = new Dictionary<Type, string>
		{
			{typeof(MotorProduct), OfferHeaderImageNameMotor},
			{typeof(HomeProduct), OfferHeaderImageNameHome}
		};
		/// <summary>
		/// A tenure term of 4 or more selects the long-term renewal documents wording in
		/// GetRenewalDocumentsDescription.
		/// </summary>
		private const int LongTermTenure = 4;
		private readonly IBasicRepository<Customer> _customerRepository;
		private readonly IProductDisplayNameConverter _productDisplayNameConverter;
		private readonly IProductIconConverter _productIconConverter;
		private readonly IRenewYourPolicyResources _renewYourPolicyResources;
		private IList<ElementViewModel> _elements;
		private RenewYourPolicyOperationModel _model;
		private StatableInsuranceProduct _productForRenewal;

		public RenewYourPolicyOperation(IRenewYourPolicyResources renewYourPolicyResources,
			IBasicRepository<Customer> customerRepository,
			IProductIconConverter productIconConverter,
			IProductDisplayNameConverter productDisplayNameConverter)
		{
			_renewYourPolicyResources = renewYourPolicyResources;
			_customerRepository = customerRepository;
			_productIconConverter = productIconConverter;
			_productDisplayNameConverter = productDisplayNameConverter;
		}        

        /// <summary>
        /// Set once at the end of Initialize, so the containing view model gets a single
        /// property-changed notification carrying the complete list.
        /// </summary>
        public IList<ElementViewModel> Elements
		{
			get => _elements;
			private set
			{
				_elements = value;
				RaisePropertyChangedForContainingViewModel(nameof(Elements));
			}
		}

		/// <summary>
		/// The model is stored first so that the handlers wired below can reach its callbacks when
		/// tapped.
		/// </summary>
		public async Task Initialize(RenewYourPolicyOperationModel model)
		{
			_model = model;
			var customer = await _customerRepository.Get<Customer>();
			var product = customer.GetProductSecure(model.SecurePolicyNumber) as StatableInsuranceProduct;
			
			Throw.IfNotExpectedClassType(product, nameof(product), typeof(StatableInsuranceProduct), out _productForRenewal);

			// Stays empty when no matching product is found, so Elements is replaced with an empty
			// list.
			var elements = new List<ElementViewModel>();

			if (_productForRenewal != null)
			{
			    var productDisplayName = _productDisplayNameConverter.GetProductDisplayName(_productForRenewal);
				// Elements are built in this sequence: header, divider, title with the display
				// name lower-cased (Motor becomes motor), documents notice, this year's premium,
				// last year's premium taken from product.Premium, begin-renewal button, divider
				// and the important-information link.
				elements = new List<ElementViewModel>
	            {                   
                    GetProductHeader(_productForRenewal, productDisplayName),
					new ElementDividerViewModel(),                    
                    new ElementTextViewModel(
						string.Format(_renewYourPolicyResources.RenewYourPolicyTitleFormat, productDisplayName.ToLower()),
						ElementTextStyle.LargeLight
					),
					GetCheckYourRenewalDocumentsViewModel(GetRenewalDocumentsDescription(_productForRenewal),
							_renewYourPolicyResources.CheckYourRenewalDocumentsLinkText),
						GetNewProductPremiumElement(_productForRenewal),
                    GetPreviousProductPremiumElement(product.Premium),
                    new ElementActionViewModel(
						new NonMvvmCrossAsyncCommand<string>(ExecuteBeginRenewalAction),
						CallToActionStyleType.Primary,
						_renewYourPolicyResources.ButtonBeginRenewal),
                    new ElementDividerViewModel(),
					new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>>
                        {
                            new KeyValuePair<string, IAsyncCommand>(_renewYourPolicyResources.ImportantInformationLink,
                                new NonMvvmCrossAsyncCommand(PerformAutomatedDecisionOnlineActionForImportantInformation))
                        }, _renewYourPolicyResources.ImportantInformation)
                };
			}

		    Elements = elements;
		}

        /// <summary>
        /// Looks up the document URL for the product's exact type and passes it, with the tag, to
        /// the model callback; an unmapped type sends a null URL. Nothing happens until both the
        /// model and the product are set.
        /// </summary>
        private async Task PerformAutomatedDecisionOnlineAction(string tag)
		{
			if (_model != null && _productForRenewal != null)
			{
				_productTypeToAutomatedDecisionUrl.TryGetValue(_productForRenewal.GetType(), out string url);
				await _model.AutomatedDecisionOnlineAction(url, tag);
			}
		}

		/// <summary>
		/// Needs only a model, not a product, before forwarding the tag to the renewal documents
		/// callback.
		/// </summary>
		private async Task PerformRenewalDocumentsAction(string tag)
		{
		    if (_model != null)
		    {
                await _model.RenewalDocumentsAction(tag);
		    }
		}

		/// <summary>
		/// Wrappers like this one fix the tag for each link, so they fit the parameterless command
		/// constructor.
		/// </summary>
		private async Task PerformAutomatedDecisionOnlineActionForAutomatedProcess()
		{
			await PerformAutomatedDecisionOnlineAction(RenewTags.AutomatedProcessViewDocumentActionTagFormat);
		}

		private async Task PerformAutomatedDecisionOnlineActionForImportantInformation()
		{
			await PerformAutomatedDecisionOnlineAction(RenewTags.ImportantInformationViewDocumentActionTagFormat);
		}

		private async Task PerformRenewalDocumentsActionWithTag()
		{
			await PerformRenewalDocumentsAction(RenewTags.CheckYourRenewalDocumentsActionTagFormat);
		}

		/// <summary>
		/// The command's string argument is ignored; the policy number always comes from the stored
		/// model.
		/// </summary>
		private async Task ExecuteBeginRenewalAction(string _)
		{
		    if (_model != null)
		    {
                await _model.BeginRenewalAction(_model.SecurePolicyNumber);
		    }
		}		

		/// <summary>
		/// Builds this year's card with Available status, the renewal premium as currency, a
		/// frequency label, and a price explainer link whose wording depends on payment frequency.
		/// </summary>
		private ElementProductPremiumViewModel GetNewProductPremiumElement(StatableInsuranceProduct product)
		{
			var linksElement = new List<KeyValuePair<string, IAsyncCommand>>
			{
				new KeyValuePair<string, IAsyncCommand>(_renewYourPolicyResources.ThisYearPriceExplainerLinkText,
					new NonMvvmCrossAsyncCommand(PerformAutomatedDecisionOnlineActionForAutomatedProcess))
			};

			return new ElementProductPremiumViewModel(
				_renewYourPolicyResources.ThisYearPriceTitle,
				new ElementCardStatusIndicatorViewModel(CardStatus.Available),
				product.Renewal.Value.ToCurrencyString(),
				GetPremiumDescription(product.Renewal.PaymentFrequency),
				new ElementLinksViewModel(
					linksElement,
					GetPaymentsExplainer(product),
					true,
					style: ElementTextStyle.MediumSecondary
				)
			);
		}

		/// <summary>
		/// Only Monthly gets the monthly label; Annually and every other frequency share the
		/// generic one.
		/// </summary>
		private string GetPremiumDescription(Frequency frequency)
		{
			return frequency == Frequency.Monthly
				? _renewYourPolicyResources.PremiumFrequencyMonthly
				: _renewYourPolicyResources.PremiumFrequency;
		}

		/// <summary>
		/// Last year's card has no status indicator and no links, and it always uses the generic
		/// frequency label.
		/// </summary>
		private ElementViewModel GetPreviousProductPremiumElement(RegularPremium premium)
		{
			var learnMoreDescription = _renewYourPolicyResources.LastYearPriceExplainer;
			return new ElementProductPremiumViewModel(
				_renewYourPolicyResources.LastYearPriceTitle,
				null,
				premium.Value.ToCurrencyString(),
				_renewYourPolicyResources.PremiumFrequency,
				new ElementLinksViewModel(null,
					learnMoreDescription,
					style: ElementTextStyle.MediumSecondary
				),
				true
			);
		}

		private ElementViewModel GetProductHeader(RenewableInsuranceProduct productForRenewal, string productDisplayName)
        {
            // A missing last date of cover becomes DateTime's default value, which is then
            // formatted like any real date.
            var dueToExpireDateStr = productForRenewal.LastDateOfCover.GetValueOrDefault().ToString(DateTimeValueConverterStrings.ShortDateFormatString);
			var productIconName = _productIconConverter.GetProductIcon(productForRenewal);
            var productDue = string.Format(_renewYourPolicyResources.PolicyDueToEndFormat, dueToExpireDateStr);
			// An unmapped product type gives a null image name, but the header still gets the
			// icon, name and due text.
			_productTypeToImageHeaderNameLookup.TryGetValue(productForRenewal.GetType(), out string imageHeaderName);
			return new ElementProductHeaderViewModel(imageHeaderName, productIconName, productDisplayName, productDue);
		}		

		/// <summary>
		/// Wraps the notice text and one link that opens the renewal documents with the
		/// check-your-documents tag.
		/// </summary>
		private ElementViewModel GetCheckYourRenewalDocumentsViewModel(string text, string linkText)
		{
		    var linksElement = new List<KeyValuePair<string, IAsyncCommand>>
		    {
		        new KeyValuePair<string, IAsyncCommand>(linkText,
		            new NonMvvmCrossAsyncCommand(PerformRenewalDocumentsActionWithTag))
		    };
		    var elementLinksViewModel = new ElementLinksViewModel(linksElement, text, true, null, ElementTextStyle.MediumLight, mediumCountOverride: true);
		    return elementLinksViewModel;
		}

        /// <summary>
        /// Chooses the wording from payment frequency and tenure. Annually with TenureTerm 5 gives
        /// the annual long-term text, and Monthly with 3 gives the monthly short-term text. Any
        /// other frequency keeps the annual short-term default set first.
        /// </summary>
        private string GetRenewalDocumentsDescription(StatableInsuranceProduct product)
        {
            var renewalDocumentsDescription = _renewYourPolicyResources.CheckYourRenewalDocumentsAnnualPaymentsShortTerm;
            if (product.Renewal.PaymentFrequency == Frequency.Annually)
            {
                renewalDocumentsDescription = product.TenureTerm >= LongTermTenure
                    ? _renewYourPolicyResources.CheckYourRenewalDocumentsAnnualPaymentsLongTerm
                    : _renewYourPolicyResources.CheckYourRenewalDocumentsAnnualPaymentsShortTerm;
            }
            else if (product.Renewal.PaymentFrequency == Frequency.Monthly)
            {
                renewalDocumentsDescription = product.TenureTerm >= LongTermTenure
                    ? _renewYourPolicyResources.CheckYourRenewalDocumentsMonthlyPaymentsLongTerm
                    : _renewYourPolicyResources.CheckYourRenewalDocumentsMonthlyPaymentsShortTerm;
            }

            return renewalDocumentsDescription;
        }

        /// <summary>
        /// Monthly gets the monthly explainer; every other frequency, not just Annually, gets the
        /// annual one.
        /// </summary>
        private string GetPaymentsExplainer(StatableInsuranceProduct product)
        {
            return product.Renewal.PaymentFrequency == Frequency.Monthly
                ? _renewYourPolicyResources.ThisYearPriceMonthlyPaymentsExplainer
                : _renewYourPolicyResources.ThisYearPriceAnnualPaymentsExplainer;
        }
    }

    /// <summary>
    /// Carries the policy number and the three callbacks the operation invokes; all are fixed at
    /// construction.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class RenewYourPolicyOperationModel
    {
        public string SecurePolicyNumber { get; }
        public Func<string, Task> BeginRenewalAction { get; }
        /// <summary>
        /// Receives the document URL, which may be null, followed by the action tag.
        /// </summary>
        public Func<string, string, Task> AutomatedDecisionOnlineAction { get; }
        public Func<string, Task> RenewalDocumentsAction { get; }

        public RenewYourPolicyOperationModel(string securePolicyNumber, Func<string, Task> beginRenewalAction, Func<string, string, Task> automatedDecisionOnlineAction, Func<string, Task> renewalDocumentsAction)
        {
            SecurePolicyNumber = securePolicyNumber;
            BeginRenewalAction = beginRenewalAction;
            AutomatedDecisionOnlineAction = automatedDecisionOnlineAction;
            RenewalDocumentsAction = renewalDocumentsAction;
        }
    }
}
