/*
 * Builds the list of display elements for a private health insurance product's detail screen. The
 * product is looked up on the stored customer by policy number. SetUp stores the operation model
 * first, because the element builders read the help, claim and hospital list commands from it. It
 * then assembles sections in a fixed order: action bar, heading, member and policy numbers,
 * dependants, scheme features with underwriting type, outpatient limits, excess, and hospital list
 * link. Info rows carry commands that show a prebuilt alert through the popup presenter with an OK
 * button that has no command.
 */
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Repositories;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Date;
using System.Linq;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Products;

namespace Bellalin.Mobile.ViewModels.Operations.Products
{
    public class CorporateMedicalInsuranceDetailOperation : BaseViewModelOperation, ICorporateMedicalInsuranceDetailOperation
    {
        /// <summary>
        /// These codes are matched against UnderwritingType.ShortName. NewMoratorium and
        /// ContinuedMoratorium both lead to the same moratorium detail text.
        /// </summary>
        private const string MedicalHistoryDisregarded = "MHD";
        private const string ContinuedMedicalExclusions = "CME";
        private const string FullMedicalUnderwriting = "FMU";
        private const string NewMoratorium = "MORI";
        private const string ContinuedMoratorium = "CMORI";

        /// <summary>
        /// The setter is private, so only SetUp replaces the list. Each replacement notifies the
        /// containing view model.
        /// </summary>
        public IList<ElementViewModel> Elements {
            get => _elements;
            private set {
                _elements = value;
                RaisePropertyChangedForContainingViewModel();
            }
        }

        private IList<ElementViewModel> _elements;

        private CorporateMedicalInsuranceDetailOperationModel _operationModel;
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly ISimplePopupPresenter _simplePopupPresenter;
        private readonly IPrivateMedicalInsuranceResources _resources;
        private readonly ICommonCtaResources _commonCtaResources;

        public CorporateMedicalInsuranceDetailOperation(
            IBasicRepository<Customer> customerRepository,
            ISimplePopupPresenter simplePopupPresenter,
            IPrivateMedicalInsuranceResources resources,
            ICommonCtaResources commonCtaResources)
        {
            _customerRepository = customerRepository;
            _simplePopupPresenter = simplePopupPresenter;
            _resources = resources;
            _commonCtaResources = commonCtaResources;
        }

        /// <summary>
        /// If the found product is not a PrivateHealthInsuranceProduct, including when it is null,
        /// the pattern match fails. The screen then gets an empty element list.
        /// </summary>
        public async Task SetUp(CorporateMedicalInsuranceDetailOperationModel operationModel)
        {
            _operationModel = operationModel;
            IList<ElementViewModel> elements = null;
            var customer = await _customerRepository.Get<Customer>();
            var product = customer.GetProduct(_operationModel.PolicyNumber);
            if (product is PrivateHealthInsuranceProduct privateHealthInsuranceProduct)
            {
                elements = GetElements(privateHealthInsuranceProduct);
            }

            // Elements is never left null after SetUp, so bound views can enumerate it directly.
            Elements = elements ?? new List<ElementViewModel>();
        }

        private IList<ElementViewModel> GetElements(PrivateHealthInsuranceProduct privateHealthInsuranceProduct)
        {
            // Both round actions bind straight to the commands supplied in the operation model, so
            // those commands must be set before SetUp.
            var helpAction = new ElementRoundActionViewModel(_resources.Help, new ImageData(ImageSource.App, "icon_detail_phone"), _operationModel.HelpCommand);
            var claimAction = new ElementRoundActionViewModel(_resources.Claim, new ImageData(ImageSource.App, "icon_detail_claim"), _operationModel.ClaimCommand);
            var horizontalActions = new List<ElementRoundActionViewModel>() { helpAction, claimAction };

            var elements = new List<ElementViewModel>
            {
                new ElementHorizontalActionBarViewModel(horizontalActions),
                new ElementDividerViewModel(),
                new ElementTextViewModel(_resources.PrivateHealthInsurance, ElementTextStyle.SubheadlineMedium)
            };

            // The member number row appears only when there is a value. The policy number row
            // after it is always added.
            if (privateHealthInsuranceProduct.MemberNumber.IsNotNullOrEmpty())
            {
                elements.Add(new ElementTitleValueViewModel(_resources.MemberNumber, privateHealthInsuranceProduct.MemberNumber));
            }
            elements.AddRange(new List<ElementViewModel> { new ElementTitleValueViewModel(_resources.PolicyNumber, privateHealthInsuranceProduct.PolicyNumber), new ElementDividerViewModel() });
            elements.TryAddRange(GetDependantMembersElements(privateHealthInsuranceProduct.Dependants));

            // The underwriting row's command is keyed by its own label. Tapping it opens an alert
            // whose text depends on the underwriting short code.
            var underwritingCommands = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(_resources.UnderwritingType, GetUnderwritingTypeCommand(privateHealthInsuranceProduct.UnderwritingType))
            };
            elements.AddRange(new List<ElementViewModel>
            {
                new ElementTextViewModel(_resources.SchemeFeatures, ElementTextStyle.SubheadlineMedium),
                new ElementTitleValueViewModel(_resources.UnderwritingType, privateHealthInsuranceProduct.UnderwritingType.FullName, underwritingCommands)
            });

            // An outpatient section is added only when TrySingle yields a limit of type
            // Outpatient.
            if (privateHealthInsuranceProduct.Limits.TrySingle(out var outpatientLimit, l => l.LimitType == LimitType.Outpatient))
            {
                elements.TryAddRange(GetOutpatientLimitElements(outpatientLimit));
            }

            // An excess row is shown only when an excess limit exists and its Total has a value.
            if (privateHealthInsuranceProduct.Limits.TrySingle(out var excessLimit, l => l.LimitType == LimitType.Excess) && excessLimit.Total != null)
            {
                var excessLimitAlert = new AlertViewModel
                {
                    Message = _resources.ExcessDetail,
                    NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, null)
                };
                // The alert is built once per SetUp and reused on every tap. The command shows it
                // and completes at once.
                var excessLimitCommand = new NonMvvmCrossAsyncCommand(() =>
                {
                    _simplePopupPresenter.ShowAlert(excessLimitAlert);
                    return Task.CompletedTask;
                });

                var excessCommands = new List<KeyValuePair<string, IAsyncCommand>>
                {
                    new KeyValuePair<string, IAsyncCommand>(_resources.Excess, excessLimitCommand)
                };
                elements.Add(new ElementTitleValueViewModel(_resources.Excess, excessLimit.Total.Value.ToCurrencyString(), excessCommands));
            }

            // The list always ends with a divider and the hospital list link, whatever earlier
            // sections were skipped.
            elements.AddRange(new List<ElementViewModel>
            {
                new ElementDividerViewModel(),
                new ElementDetailsActionViewModel(_operationModel.HospitalListCommand, _resources.HospitalList, null, ElementTextStyle.FootnoteLargeMedium, DetailsActionStyleType.Active)
            });

            return elements;
        }

        /// <summary>
        /// When there are dependants, the section is a heading, one name/date-of-birth pair per
        /// dependant, and a closing divider. When there are none, the list stays empty and nothing
        /// is shown.
        /// </summary>
        private IList<ElementViewModel> GetDependantMembersElements(IList<Dependant> dependants)
        {
            var dependantMemberElements = new List<ElementViewModel>();
            if (dependants.IsNotNullOrEmpty())
            {
                dependantMemberElements.Add(new ElementTextViewModel(_resources.DependentMembers, ElementTextStyle.SubheadlineMedium));
                dependantMemberElements.TryAddRange(dependants.Select(GetDependantElement));
                dependantMemberElements.Add(new ElementDividerViewModel());
            }
            return dependantMemberElements;
        }

        private ElementViewModel GetDependantElement(Dependant dependant)
        {
            // Missing data falls back to UnavailableValue. For example, a dependant with a name
            // but no DateOfBirth shows the name and UnavailableValue in the date column.
            var dependantName = dependant.Name.IsNotNullOrEmpty() ? dependant.Name : _resources.UnavailableValue;
            var dateOfBirth = dependant.DateOfBirth.HasValue ? DateTimeValueConverter.GetProductFormattedDate(dependant.DateOfBirth.Value) : _resources.UnavailableValue;
            return new ElementTitleValuePairViewModel(_resources.DependantName, dependantName, _resources.DependantDateOfBirth, dateOfBirth);
        }

        private IAsyncCommand GetUnderwritingTypeCommand(UnderwritingType underwritingType)
        {
            // An example: ShortName "CMORI" selects the moratorium detail text. Any code not
            // listed makes UnavailableValue the alert message instead of throwing.
            var content = underwritingType.ShortName switch
            {
                MedicalHistoryDisregarded => _resources.UnderwritingTypeMedicalHistoryDisregardDetail,
                ContinuedMedicalExclusions => _resources.UnderwritingTypeContinuedMedicalExclusionDetail,
                FullMedicalUnderwriting => _resources.UnderwritingTypeFullMedicalDetail,
                NewMoratorium => _resources.UnderwritingTypeMoratoriumDetail,
                ContinuedMoratorium => _resources.UnderwritingTypeMoratoriumDetail,
                _ => _resources.UnavailableValue
            };

            var underwritingAlert = new AlertViewModel
            {
                Message = content,
                NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, null)
            };

            return new NonMvvmCrossAsyncCommand(() =>
            {
                _simplePopupPresenter.ShowAlert(underwritingAlert);
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// Up to two rows are produced, and each is independent. Total adds the limit row and Used
        /// adds the current-spend row. If neither is set, an empty list is returned.
        /// </summary>
        private IList<ElementViewModel> GetOutpatientLimitElements(Limit outpatientLimit)
        {
            var outpatientLimitElements = new List<ElementViewModel>();

            if (outpatientLimit.Total != null)
            {
                var totalLimitAlert = new AlertViewModel
                {
                    Message = _resources.OutpatientLimitDetail,
                    NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, null)
                };
                var totalLimitCommand = new NonMvvmCrossAsyncCommand(() =>
                {
                    _simplePopupPresenter.ShowAlert(totalLimitAlert);
                    return Task.CompletedTask;
                });

                var totalCommands = new List<KeyValuePair<string, IAsyncCommand>>
                {
                    new KeyValuePair<string, IAsyncCommand>(_resources.OutpatientLimit, totalLimitCommand)
                };
                // Total is nullable, so .Value is read only inside this null check. The same
                // pattern holds for Used below.
                outpatientLimitElements.Add(new ElementTitleValueViewModel(_resources.OutpatientLimit, outpatientLimit.Total.Value.ToCurrencyString(), totalCommands));
            }

            if (outpatientLimit.Used != null)
            {
                var limitUsedAlert = new AlertViewModel
                {
                    Message = _resources.OutpatientCurrentSpendDetail,
                    NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, null)
                };
                var limitUsedCommand = new NonMvvmCrossAsyncCommand(() =>
                {
                    _simplePopupPresenter.ShowAlert(limitUsedAlert);
                    return Task.CompletedTask;
                });
                var usedCommands = new List<KeyValuePair<string, IAsyncCommand>>
                {
                    new KeyValuePair<string, IAsyncCommand>(_resources.OutpatientCurrentSpend, limitUsedCommand)
                };
                outpatientLimitElements.Add(new ElementTitleValueViewModel(_resources.OutpatientCurrentSpend, outpatientLimit.Used.Value.ToCurrencyString(), usedCommands));
            }

            return outpatientLimitElements;
        }
    }

    /// <summary>
    /// This is filled in by the caller before SetUp. PolicyNumber selects the product from the
    /// customer, and the three commands are attached directly to the help, claim and hospital list
    /// elements.
    /// </summary>
    public class CorporateMedicalInsuranceDetailOperationModel
    {
        public string PolicyNumber { get; set; }
        public IAsyncCommand<string> HelpCommand { get; set; }
        public IAsyncCommand<string> ClaimCommand { get; set; }
        public IAsyncCommand<string> HospitalListCommand { get; set; }
    }
}
