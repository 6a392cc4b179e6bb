/*
 * Builds the beneficiaries screen for one pension policy as a list of element sections, and loads
 * the beneficiary and form-option data that screen needs. InitializePensionValues is expected to
 * run before CreateElementSections, because the section builders read the _hasBeneficiaries flag
 * and Beneficiaries list it sets. CreateElementSections stores the caller's model and the
 * customer's pension product in fields, and the manage button's text and command later read them.
 * Whether the policy belongs to the "MyMoney" provider is re-read from the customer repository on
 * each check. That check switches the journey: no beneficiary load, other title and header texts,
 * and the native journey flag forced off. InitializeFormValues separately fills the Titles,
 * Relationships and Countries option lists.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Pension.Model;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    #region Interface

    public interface IYourBeneficiariesOperation
        : IElementSectionViewModelOperation<YourBeneficiariesOperationModel>
    {
        BaseViewModel ContainingViewModel { get; set; }

        /// <summary>
        /// Null until InitializePensionValues succeeds once; a failed load leaves the previous
        /// value in place.
        /// </summary>
        IList<Models.Pension.Beneficiaries> Beneficiaries { get; }

        IList<string> Titles { get; }

        IList<string> Relationships { get; }

        IList<string> Countries { get; }

        /// <summary>
        /// Returns true only when the list was set; on false, the callers' screen state keeps
        /// whatever the previous call stored.
        /// </summary>
        Task<bool> InitializePensionValues(string policyNumber);

        string GetTitle(string policyNumber);

        /// <summary>
        /// Fills Titles, Relationships and Countries; returns false and leaves them untouched when
        /// the service call fails.
        /// </summary>
        Task<bool> InitializeFormValues(string policyNumber);
    }

    #endregion Interface

    #region Implementation

    public class YourBeneficiariesOperation : IYourBeneficiariesOperation
    {
        /// <summary>
        /// The caller's own context object, kept by reference, so changes made here to its flag are
        /// visible to the caller.
        /// </summary>
        private YourBeneficiariesOperationModel _operationModel;
        /// <summary>
        /// Null until CreateElementSections runs; the button text and the manage action both
        /// dereference it.
        /// </summary>
        private Models.Products.PensionProduct _pensionProduct;
        /// <summary>
        /// Drives which texts, dividers and beneficiary rows appear; set only by
        /// InitializePensionValues, so it defaults to false.
        /// </summary>
        private bool _hasBeneficiaries;

        private readonly IPensionDetailsDataBehavior _pensionDetailsDataBehavior;
        private readonly IBasicRepository<Models.Customer.Customer> _customerRepository;
        private readonly IYourBeneficiariesResources _yourBeneficiariesResources;

        public BaseViewModel ContainingViewModel { get; set; }

        public IList<Models.Pension.Beneficiaries> Beneficiaries { get; private set; }

        public IList<string> Titles { get; private set; }

        public IList<string> Relationships { get; private set; }

        public IList<string> Countries { get; private set; }

        /// <summary>
        /// Shows the "manage" wording when any beneficiary exists or the product is with "MyMoney",
        /// and the "add" wording otherwise. When _hasBeneficiaries is true, the product is not
        /// consulted at all.
        /// </summary>
        private string ManageBeneficiariesButtonText => (_hasBeneficiaries || _pensionProduct.IsPensionWithProvider("MyMoney")) ?
            _yourBeneficiariesResources.BeneficiariesManageButtonText :
            _yourBeneficiariesResources.BeneficiariesAddButtonText;

        /// <summary>
        /// Shared margins for body paragraphs and each beneficiary's name line.
        /// </summary>
        private readonly ElementMargins _textDefaultMargins =
            new ElementMargins(ElementMargin.Large, ElementMargin.Large, ElementMargin.Large, ElementMargin.None);

        public YourBeneficiariesOperation(IPensionDetailsDataBehavior pensionDetailsDataBehavior,
            IBasicRepository<Models.Customer.Customer> customerRepository,
            IYourBeneficiariesResources yourBeneficiariesResources)
        {
            _pensionDetailsDataBehavior = pensionDetailsDataBehavior;
            _customerRepository = customerRepository;
            _yourBeneficiariesResources = yourBeneficiariesResources;
        }

        /// <summary>
        /// The "MyMoney" path succeeds without a service call and leaves an empty list, so the
        /// screen shows its manage texts instead of entries.
        /// </summary>
        public async Task<bool> InitializePensionValues(string policyNumber)
        {
            var success = false;
            if (IsMyMoneyJourney(policyNumber))
            {
                _hasBeneficiaries = false;
                Beneficiaries = new List<Models.Pension.Beneficiaries>();
                success = true;
            }
            else
            {
                ServiceResult<BeneficiariesResult> beneficiariesResult =
                    await _pensionDetailsDataBehavior.LoadBeneficiaries(policyNumber);

                IList<Models.Pension.Beneficiaries> beneficiaries;
                // Short-circuiting means the list is only read and assigned once error, data and
                // status checks have all passed; any failure returns false with fields unchanged.
                if (beneficiariesResult.Error == null &&
                    beneficiariesResult.ResultData != null &&
                    beneficiariesResult.ResultData.Status == PensionResponseStatus.Success &&
                    (beneficiaries = beneficiariesResult.ResultData.Beneficiaries) != null)
                {
                    // An empty but valid list still succeeds; it just makes the header show the
                    // no-beneficiaries text.
                    _hasBeneficiaries = beneficiaries.Any();
                    Beneficiaries = beneficiaries;
                    success = true;
                }
            }

            return success;
        }

        /// <summary>
        /// The "MyMoney" journey takes its title from the injected resources, while every other
        /// product uses the static pension string.
        /// </summary>
        public string GetTitle(string policyNumber) =>
            IsMyMoneyJourney(policyNumber) ?
                _yourBeneficiariesResources.BeneficiariesManageTitle : PensionStrings.YourBeneficiariesTitle;

        /// <summary>
        /// Blocks on the repository, stores the context and product for later use, then returns
        /// sections with keys 0 to 3, plus key 4 for the manage button when allowed. The context's
        /// AllowNativeBeneficiariesJourney may be rewritten here before the builders read it.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(YourBeneficiariesOperationModel context)
        {
            _operationModel = context;

            // GetAwaiter().GetResult() holds the calling thread until the repository task
            // completes.
            var customer = _customerRepository.Get<Models.Customer.Customer>().GetAwaiter().GetResult();
            _pensionProduct = customer.GetProduct(context.PolicyNumber) as Models.Products.PensionProduct;

            var isMyMoney = IsMyMoneyJourney(context.PolicyNumber);

            // Defaults to showing the button. It is hidden only for "Calsaro" or "Diligenta"
            // products with the native journey allowed and availability data that does not enable
            // it.
            bool displayManageBeneficiaries = true;
            if (isMyMoney)
            {
                // Forces the non-native layout for "MyMoney", so the header shows paragraphs
                // instead of links and beneficiary rows omit birth date and address.
                _operationModel.AllowNativeBeneficiariesJourney = false;
            }
            else
            {
                var isNativeBeneficiariesIntegration = _pensionProduct.IsPensionWithProvider("Calsaro") ||
                                                       _pensionProduct.IsPensionWithProvider("Diligenta");
                if (isNativeBeneficiariesIntegration &&
                    _operationModel.AllowNativeBeneficiariesJourney)
                {
                    // Missing availability data counts as false, which hides the manage section.
                    displayManageBeneficiaries = _pensionProduct.AdditionalInformationAvailability?.ManageBeneficiaries ?? false;
                }
            }

            // List order matches the SectionKey values 0 to 3 set by each builder, so the manage
            // section, when added, lands last as key 4.
            var elementSections = new List<ElementSectionViewModel>
            {
                CreateSectionHeader(isMyMoney),
                CreateSectionSubheader(),
                CreateSectionBeneficiariesInfo(),
                CreateSectionFooter()
            };

            if (displayManageBeneficiaries)
            {
                elementSections.Add(CreateSectionManageBeneficiaries());
            }

            return elementSections;
        }

        /// <summary>
        /// Yields false when the customer has no product with this policy number or it is not a
        /// PensionProduct, so such policies take the regular journey.
        /// </summary>
        private bool IsMyMoneyJourney(string policyNumber)
        {
            var customer = _customerRepository.Get<Models.Customer.Customer>().GetAwaiter().GetResult();
            var pensionProduct = customer.GetProduct(policyNumber) as Models.Products.PensionProduct;
            var isMyMoney = pensionProduct != null && pensionProduct.IsPensionWithProvider("MyMoney");
            return isMyMoney;
        }

        /// <summary>
        /// Picks the subheading from the beneficiary count. With 3 entries it formats the count
        /// into BeneficiariesSubheaderFormat; with 1 it uses the singular text; with none it uses
        /// the "MyMoney" manage text or the no-beneficiaries text.
        /// </summary>
        private ElementSectionViewModel CreateSectionHeader(bool isMyMoney)
        {
            var description = !_hasBeneficiaries ?
                (isMyMoney ? _yourBeneficiariesResources.BeneficiariesManageSubheader : _yourBeneficiariesResources.BeneficiariesNoBeneficiariesSubheader) :
                (Beneficiaries.Count > 1 ?
                    string.Format(_yourBeneficiariesResources.BeneficiariesSubheaderFormat, Beneficiaries.Count) :
                    _yourBeneficiariesResources.BeneficiarySubheader);

            // Both link lists wrap the caller's callbacks as commands, but they are only placed on
            // screen when the native journey is allowed.
            var powerOfDiscretionList = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(
                    PensionStrings.YourBeneficiariesDescriptionLinkText,
                    new NonMvvmCrossAsyncCommand(_operationModel.PowerOfDiscretionAction))
            };

            var whatHappensList = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(
                    PensionStrings.YourBeneficiariesWhatHappensLinkText,
                    new NonMvvmCrossAsyncCommand(_operationModel.WhatHappensAction))
            };

            var elements = new List<ElementViewModel>
            {
                new ElementTextViewModel(
                    description,
                    ElementTextStyle.SmallDeepBlackSubHeading,
                    new ElementMargins(ElementMargin.Large, ElementMargin.Medium, ElementMargin.Large, ElementMargin.None))
            };

            // The explanatory paragraphs appear only when there is nothing to list and the native
            // journey is off, which includes every "MyMoney" case.
            if (!_hasBeneficiaries && !_operationModel.AllowNativeBeneficiariesJourney)
            {
                var paraOne = isMyMoney ?
                    _yourBeneficiariesResources.BeneficiariesManageParaOne : _yourBeneficiariesResources.BeneficiariesNoBeneficiariesParaOne;

                elements.Add(
                    new ElementTextViewModel(
                        paraOne,
                        ElementTextStyle.SmallBlackBodyTextPrimary,
                        new ElementMargins(ElementMargin.Large, ElementMargin.Small, ElementMargin.Large, ElementMargin.None)));

                elements.Add(
                    new ElementTextViewModel(
                        _yourBeneficiariesResources.BeneficiariesNoBeneficiariesParaTwo,
                        ElementTextStyle.SmallBlackBodyTextPrimary,
                        _textDefaultMargins));
            }

            // In the native journey, two link rows replace the paragraphs and open the caller's
            // discretion and what-happens callbacks.
            if (_operationModel.AllowNativeBeneficiariesJourney)
            {
                elements.Add(
                    new ElementLinksViewModel(
                        powerOfDiscretionList,
                        PensionStrings.YourBeneficiariesDescriptionText,
                        true,
                        new ElementMargins(ElementMargin.Large, ElementMargin.Small, ElementMargin.Large, ElementMargin.None),
                        ElementTextStyle.SmallBlackBodyTextPrimary));

                elements.Add(
                    new ElementLinksViewModel(
                        whatHappensList,
                        PensionStrings.YourBeneficiariesWhatHappensLinkText,
                        true,
                        new ElementMargins(ElementMargin.Large, ElementMargin.Small, ElementMargin.Large, ElementMargin.None),
                        ElementTextStyle.SmallBlackBodyTextPrimary));
            }

            var elementSectionViewModel = new ElementSectionViewModel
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

            return elementSectionViewModel;
        }

        /// <summary>
        /// Adds a top divider only when beneficiaries exist; otherwise the section is kept with an
        /// empty collection so key 1 still exists.
        /// </summary>
        private ElementSectionViewModel CreateSectionSubheader()
        {
            var elementSectionViewModel = new ElementSectionViewModel
            {
                SectionKey = 1,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        Elements = _hasBeneficiaries ? new List<ElementViewModel>
                        {
                            new ElementDividerViewModel(
                                new ElementMargins(ElementMargin.None, ElementMargin.Large, ElementMargin.None, ElementMargin.None))
                        } : new List<ElementViewModel>()
                    }
                }
            };

            return elementSectionViewModel;
        }

        /// <summary>
        /// For each beneficiary it emits a bold name, the relationship, and, in the native journey
        /// only, birth date and address when present. Then comes the percentage share and a divider
        /// between entries. With no beneficiaries the section holds an empty list.
        /// </summary>
        private ElementSectionViewModel CreateSectionBeneficiariesInfo()
        {
            var list = new List<ElementViewModel>();
            if (_hasBeneficiaries)
            {
                var titleValueMargin = new ElementMargins(ElementMargin.Large, ElementMargin.ExtraSmall, ElementMargin.Large, ElementMargin.None);
                var titleValueMarginBottom = new ElementMargins(ElementMargin.Large, ElementMargin.ExtraSmall, ElementMargin.Large, ElementMargin.Large);
                var dividerMargin = new ElementMargins(ElementMargin.Large, ElementMargin.None);

                foreach (var b in Beneficiaries)
                {
                    list.Add(
                        new ElementTextViewModel(
                            b.Name,
                            ElementTextStyle.SmallBoldBlackBodyTextPrimary,
                            _textDefaultMargins));

                    list.Add(
                        new ElementTitleValueViewModel(_yourBeneficiariesResources.BeneficiariesRelationshipText,
                            b.RelationshipToPolicyHolder,
                            null,
                            ElementTitleValueStyle.Horizontal,
                            ElementTitleValueOptions.LabelBodySize,
                            titleValueMargin));

                    if (_operationModel.AllowNativeBeneficiariesJourney)
                    {
                        if (b.DateOfBirth.HasValue)
                        {
                            // The birth date is shown in the app's short date format.
                            list.Add(
                                new ElementTitleValueViewModel(PensionStrings.DateOfBirth,
                                    b.DateOfBirth.HasValue ? b.DateOfBirth.GetValueOrDefault().ToString(DateTimeValueConverterStrings.ShortDateFormatString) : null,
                                    null,
                                    ElementTitleValueStyle.Horizontal,
                                    ElementTitleValueOptions.LabelBodySize,
                                    titleValueMargin));
                        }

                        if (b.PostalAddress != null)
                        {
                            // The address is condensed to its first line and postcode, joined by a
                            // comma.
                            list.Add(
                                new ElementTitleValueViewModel(PensionStrings.Address,
                                    $"{b.PostalAddress.AddressLine1}, {b.PostalAddress.Postcode}",
                                    null,
                                    ElementTitleValueStyle.Horizontal,
                                    ElementTitleValueOptions.LabelBodySize,
                                    titleValueMargin));
                        }
                    }

                    // The raw share string is converted here, and any unparsable value shows as
                    // "0%".
                    list.Add(
                        new ElementTitleValueViewModel(_yourBeneficiariesResources.BeneficiariesPercentageText,
                            DecimalStringToPercentString(b.PercentageOfBeneficiary),
                            null,
                            ElementTitleValueStyle.Horizontal,
                            ElementTitleValueOptions.LabelBodySize,
                            titleValueMarginBottom));

                    // Skips the divider after the final entry; Last() is evaluated on every pass.
                    if (b != Beneficiaries.Last())
                    {
                        list.Add(
                            new ElementDividerViewModel(dividerMargin));
                    }
                }
            }

            var elementSectionViewModel = new ElementSectionViewModel
            {
                SectionKey = 2,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        Elements = list
                    }
                }
            };

            return elementSectionViewModel;
        }

        /// <summary>
        /// Closes the list with an edge-to-edge divider when beneficiaries exist, and is otherwise
        /// an empty section kept for key 3.
        /// </summary>
        private ElementSectionViewModel CreateSectionFooter()
        {
            var elementSectionViewModel = new ElementSectionViewModel
            {
                SectionKey = 3,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        Elements = _hasBeneficiaries ? new List<ElementViewModel>
                        {
                            new ElementDividerViewModel(
                                new ElementMargins(ElementMargin.None, ElementMargin.None, ElementMargin.None, ElementMargin.None))
                        } : new List<ElementViewModel>()
                    }
                }
            };

            return elementSectionViewModel;
        }

        /// <summary>
        /// Holds the single primary button whose label comes from ManageBeneficiariesButtonText at
        /// build time.
        /// </summary>
        private ElementSectionViewModel CreateSectionManageBeneficiaries()
        {
            var elementSectionViewModel = new ElementSectionViewModel
            {
                SectionKey = 4,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        Elements = new List<ElementViewModel>
                        {
                            new ElementActionViewModel(
                                new NonMvvmCrossAsyncCommand<string>(YourBeneficiariesManageBeneficiariesAction),
                                CallToActionStyleType.DarkBackgroundPrimaryButton,
                                ManageBeneficiariesButtonText,
                                null,
                                ElementTextStyle.SmallDeepBlackSubHeading,
                                new ElementMargins(ElementMargin.Large, ElementMargin.None, ElementMargin.Large, ElementMargin.ExtraLarge))
                        }
                    }
                }
            };

            return elementSectionViewModel;
        }

        /// <summary>
        /// The button's string parameter is ignored; the callback always receives the secure policy
        /// number of the product stored by CreateElementSections.
        /// </summary>
        private async Task YourBeneficiariesManageBeneficiariesAction(string _)
        {
            await _operationModel.YourBeneficiariesManageBeneficiariesAction(_pensionProduct.SecurePolicyNumber);
        }

        /// <summary>
        /// Parses with the current culture and formats with up to two decimals. For example,
        /// "33.333" gives "33.33%", "50" gives "50%", and null or "abc" gives "0%".
        /// </summary>
        private string DecimalStringToPercentString(string value)
        {
            var result = "0%";
            if (decimal.TryParse(value, out decimal d))
            {
                result = $"{d.ToString("0.##")}%";
            }

            return result;
        }

        /// <summary>
        /// Unlike InitializePensionValues, this always calls the service, whatever the provider.
        /// </summary>
        public async Task<bool> InitializeFormValues(string policyNumber)
        {
            var success = false;

            ServiceResult<BeneficiariesFormValuesResult> formValuesResult =
                await _pensionDetailsDataBehavior.LoadBeneficiariesFormValues(policyNumber);

            if (formValuesResult.Error == null &&
                formValuesResult.ResultData != null &&
                formValuesResult.ResultData.Status == PensionResponseStatus.Success)
            {
                Titles = formValuesResult.ResultData.Titles;
                Relationships = formValuesResult.ResultData.Relationships;
                Countries = formValuesResult.ResultData.Countries;

                success = true;
            }

            return success;
        }
    }

    #endregion Implementation

    /// <summary>
    /// Settings and callbacks supplied by the containing screen; CreateElementSections may switch
    /// AllowNativeBeneficiariesJourney off for "MyMoney" policies.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class YourBeneficiariesOperationModel
    {
        public string PolicyNumber { get; set; }

        public bool AllowNativeBeneficiariesJourney { get; set; }

        /// <summary>
        /// Invoked by the manage button with the product's secure policy number.
        /// </summary>
        public Func<string, Task> YourBeneficiariesManageBeneficiariesAction { get; set; }

        public Func<Task> PowerOfDiscretionAction { get; set; }

        public Func<Task> WhatHappensAction { get; set; }
    }
}
