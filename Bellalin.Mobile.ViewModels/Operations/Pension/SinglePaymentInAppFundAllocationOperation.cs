/*
 * Builds the fund allocation screen of the single payment flow from the stored payment session.
 * Initialize loads the session and rounds each fund's percentage to whole points that add up to
 * 100. It saves the funds back to the repository, then fills the header, the list of expandable
 * fund rows and the bottom links and buttons, in that order. When the session has an investment
 * approach, the list shows that approach alone at 100% instead of the funds. Each public view
 * model property notifies the containing view model when set, and the commands come from the
 * operation model passed to Initialize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Resource;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Pensions;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Bellalin.Mobile.Application.Support.Configuration.Models;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class SinglePaymentInAppFundAllocationOperation : BaseViewModelOperation, ISinglePaymentInAppFundAllocationOperation
    {
        /// <summary>
        /// Set by Initialize, and every section builder reads its commands, so Initialize must run
        /// before CreateBottomSection is called.
        /// </summary>
        private SinglePaymentInAppFundAllocationOperationModel _operationModel;
        /// <summary>
        /// Loaded from the repository in Initialize; SortAndSanitizeFunds changes its funds in
        /// place and saves it back.
        /// </summary>
        private SinglePaymentSession _sessionModel;
        private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;
        private readonly ICalsaroFundAllocationElementMapper _fundAllocationElementMapper;
        private readonly ISinglePaymentInAppFundAllocationResources _resources;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ServerConfiguration _serverConfig;
        /// <summary>
        /// Every fund row built by CreateExpandableViewModel is kept here so that a click on one
        /// row can hide the others.
        /// </summary>
        private readonly IList<ElementExpandableViewModel> _elementExpandableViewModels;

        const string ImageFundAllocation = "static/core/icons/v1/product/badge/png/ways-to-invest-badge.png";
        /// <summary>
        /// The whole of an allocation: it is the rounding target, the sum the Next button needs,
        /// and the label shown for an investment approach.
        /// </summary>
        const int TotalPercentage = 100;

        private ElementImageViewModel _headerImageViewModel;
        /// <summary>
        /// Like the other view model properties here, the setter is private and raises the change
        /// on the containing view model so the screen picks up the new element.
        /// </summary>
        public ElementImageViewModel HeaderImageViewModel
        {
            get => _headerImageViewModel;
            private set
            {
                _headerImageViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(HeaderImageViewModel));
            }
        }

        private ElementTextViewModel _headerViewModel;
        public ElementTextViewModel HeaderViewModel
        {
            get => _headerViewModel;
            private set
            {
                _headerViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(HeaderViewModel));
            }
        }

        private ElementTextViewModel _allocationPreferenceViewModel;
        public ElementTextViewModel AllocationPreferenceViewModel
        {
            get => _allocationPreferenceViewModel;
            private set
            {
                _allocationPreferenceViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(AllocationPreferenceViewModel));
            }
        }

        private ElementPrioritizedTitleValueViewModel _fundAllocationViewModel;
        public ElementPrioritizedTitleValueViewModel FundAllocationViewModel
        {
            get => _fundAllocationViewModel;
            private set
            {
                _fundAllocationViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(FundAllocationViewModel));
            }
        }

        private ElementTextViewModel _allocationInformationViewModel;
        public ElementTextViewModel AllocationInformationViewModel
        {
            get => _allocationInformationViewModel;
            private set
            {
                _allocationInformationViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(AllocationInformationViewModel));
            }
        }

        private IList<ElementExpandableViewModel> _fundAllocationElements;
        public IList<ElementExpandableViewModel> FundAllocationElements
        {
            get => _fundAllocationElements;
            private set
            {
                _fundAllocationElements = value;
                RaisePropertyChangedForContainingViewModel(nameof(FundAllocationElements));
            }
        }

        private ElementLinksViewModel _changeApproachViewModel;
        public ElementLinksViewModel ChangeApproachViewModel
        {
            get => _changeApproachViewModel;
            private set
            {
                _changeApproachViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(ChangeApproachViewModel));
            }
        }

        private ElementTextViewModel _disclaimerViewModel;
        public ElementTextViewModel DisclaimerViewModel
        {
            get => _disclaimerViewModel;
            private set
            {
                _disclaimerViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(DisclaimerViewModel));
            }
        }

        private ElementActionViewModel _nextActionViewModel;
        public ElementActionViewModel NextActionViewModel
        {
            get => _nextActionViewModel;
            private set
            {
                _nextActionViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(NextActionViewModel));
            }
        }

        private ElementActionViewModel _needHelpActionViewModel;
        public ElementActionViewModel NeedHelpActionViewModel
        {
            get => _needHelpActionViewModel;
            private set
            {
                _needHelpActionViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(NeedHelpActionViewModel));
            }
        }

        public SinglePaymentInAppFundAllocationOperation(ISynchronousBasicRepository<SinglePaymentSession> sessionRepository,
            ICalsaroFundAllocationElementMapper fundAllocationElementMapper,
            ISinglePaymentInAppFundAllocationResources resources,
            IDeviceInfo deviceInfo,
            ServerConfiguration serverConfig)
        {
            _sessionRepository = sessionRepository;
            _fundAllocationElementMapper = fundAllocationElementMapper;
            _resources = resources;
            _deviceInfo = deviceInfo;
            _serverConfig = serverConfig;
            _elementExpandableViewModels = new List<ElementExpandableViewModel>();
        }

        /// <summary>
        /// Order matters: funds are sorted and named before the header counts them and before rows
        /// are built from them, and the bottom section then reads the same session.
        /// </summary>
        public void Initialize(SinglePaymentInAppFundAllocationOperationModel operationModel)
        {
            _operationModel = operationModel;
            _sessionModel = _sessionRepository.Get<SinglePaymentSession>();
            SortAndSanitizeFunds();
            CreateHeaderSection();
            // Reset to an empty list so the screen still has a list when the session holds no
            // funds.
            FundAllocationElements = new List<ElementExpandableViewModel>();
            // Select passes each fund with its position, so rows get indexes 0, 1, 2 in sorted
            // order; a null fund list gives null and leaves the list empty.
            var elements =
                _sessionModel.InvestmentApproach.IsNotNullOrEmpty()
                    ? new List<ElementExpandableViewModel> { AddInvestmentApproachExpandableViewModel() }
                    : _sessionModel.FundAllocations?
                        .Select(CreateExpandableViewModel).ToList();
            if (elements != null)
            {
                FundAllocationElements.TryAddRange(elements);
            }

            CreateBottomSection();
        }

        private void CreateHeaderSection()
        {
            // The badge path is joined to the configured content base URL to form an absolute
            // image address.
            var imageData = new ImageData(
                ImageSource.Unknown,
                UriConcatenator.CreateUri(_serverConfig.ContentBaseUrl, ImageFundAllocation)
                    .AbsoluteUri);
            var monthlyPaymentAllocationText =
                _sessionModel.InvestmentApproach.IsNotNullOrEmpty()
                    ? _resources.MonthlyPaymentAllocation
                    : _resources.MonthlyPaymentAllocationNoInvestmentStrategy;

            // The edit link is always attached to the title as an action, whatever text the title
            // shows.
            var titleActions = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(_resources.EditFunds, _operationModel.EditFundAllocationCommand)
            };

            // The title shows the edit text only when there is no investment approach and more
            // than one fund is not soft closed; with null funds the count is null, the comparison
            // is false and action stays null.
            var action = string.IsNullOrEmpty(_sessionModel.InvestmentApproach) && _sessionModel.FundAllocations?.Count(fund => !fund.IsSoftClosed) > 1
                ? _resources.EditFunds
                : null;

            var fundAllocationTitle =
                new ElementPrioritizedTitleValueViewModel(_resources.FundAllocation, action, null, titleActions);

            HeaderImageViewModel = new ElementImageViewModel(imageData);
            HeaderViewModel = new ElementTextViewModel(_resources.AllocationOfFunds, ElementTextStyle.Header, Alignment.Center);
            AllocationPreferenceViewModel = new ElementTextViewModel(_resources.BasedAllocationOfFunds, ElementTextStyle.Body, Alignment.Center);
            FundAllocationViewModel = fundAllocationTitle;
            AllocationInformationViewModel = new ElementTextViewModel(monthlyPaymentAllocationText, ElementTextStyle.Body, Alignment.Left);
        }

        /// <summary>
        /// Public, but it reads _operationModel and _sessionModel, so Initialize must have run
        /// first.
        /// </summary>
        public void CreateBottomSection()
        {
            var actions = new List<KeyValuePair<string, IAsyncCommand>>();
            string changeYourInvestmentApproachText;

            // Tablets get no call-us link and their own wording; every other idiom gets one link
            // bound to CallUsCommand.
            switch (_deviceInfo.DeviceIdiom)
            {
                case DeviceIdiom.Tablet:
                    actions = new List<KeyValuePair<string, IAsyncCommand>>();
                    changeYourInvestmentApproachText = _resources.ChangeYourInvestmentApproachTablet;
                    break;
                default:
                    actions = new List<KeyValuePair<string, IAsyncCommand>>
                    {
                        new KeyValuePair<string, IAsyncCommand>(_resources.CallUsLink, _operationModel.CallUsCommand)
                    };
                    changeYourInvestmentApproachText = _resources.ChangeYourInvestmentApproach;
                    break;
            }

            // Next is enabled when the suggested allocations add up to exactly 100 or an
            // investment approach is set; a null fund list makes the sum null, which never equals
            // 100.
            var isValid = (_sessionModel.FundAllocations?.Sum(x => x.SuggestedAllocation) == TotalPercentage)
                          || _sessionModel.InvestmentApproach.IsNotNullOrEmpty();

            ChangeApproachViewModel = new ElementLinksViewModel(actions, changeYourInvestmentApproachText,
                style: ElementTextStyle.Small);
            DisclaimerViewModel = new ElementTextViewModel(_resources.InvestmentApproachRiskDescription,
                ElementTextStyle.Small, Alignment.Left);

            NextActionViewModel = new ElementActionViewModel(_operationModel.NextCommand,
                text: _resources.Next)
            {
                Enabled = isValid
            };

            NeedHelpActionViewModel = new ElementActionViewModel(_operationModel.NeedHelpCommand,
                CallToActionStyleType.Secondary, _resources.NeedsHelp);
        }

        /// <summary>
        /// Builds the single row shown for a chosen investment approach, labelled with the approach
        /// and "100%".
        /// </summary>
        private ElementExpandableViewModel AddInvestmentApproachExpandableViewModel()
        {
            var text = _sessionModel.InvestmentApproach;
            var valueText = $"{TotalPercentage}%";

            return new ElementExpandableViewModel(text, valueText);
        }

        /// <summary>
        /// The mapper builds the row from the secure policy number, the row index, the shared click
        /// handler and the action tags, with each fund's allocation shown.
        /// </summary>
        private ElementExpandableViewModel CreateExpandableViewModel(Fund fund, int index)
        {
            var expandable = _fundAllocationElementMapper.CreateExpandableFundElement(fund,
                _sessionModel.PensionProduct.SecurePolicyNumber, index,
                ElementExpandable_OnClick, _operationModel.ActionTags,
                showAllocation: true);

            // Registering the row lets ElementExpandable_OnClick reach it later.
            _elementExpandableViewModels.Add(expandable);

            return expandable;
        }

        /// <summary>
        /// Gives accordion behaviour: every other visible row, matched by DataContext, is hidden,
        /// and the clicked row is left as it is. ToList provides ForEach and fixes the set before
        /// any visibility changes.
        /// </summary>
        private void ElementExpandable_OnClick(string dataContext)
        {
            var elementToClose = _elementExpandableViewModels.Where(e =>
                                                                        e.IsVisible && e.DataContext != dataContext);
            elementToClose.ToList().ForEach(op => op.SetVisibility(false));
        }

        /// <summary>
        /// Rounds fund percentages by the largest remainder method so the whole points add to 100.
        /// For example, 33.4, 33.3 and 33.3 truncate to a total of 99, leaving 1. Sorted by
        /// fraction, 33.4 comes first and gets 34, the others get 33, stored as 0.34, 0.33 and
        /// 0.33.
        /// </summary>
        private void SortAndSanitizeFunds()
        {
            // With no funds, nothing is rounded and nothing is saved.
            if (_sessionModel.FundAllocations.IsNotNullOrEmpty())
            {
                var funds = _sessionModel.FundAllocations
                    .OrderByDescending(x => x.Percentage - Math.Truncate(x.Percentage)).ToList();

                // Points still to hand out after truncation; when the truncated values already
                // exceed 100 this is negative, and every fund keeps its truncated value.
                var overallPercentage = TotalPercentage -
                                        funds.Sum(x => Math.Truncate(x.Percentage));

                foreach (var fund in funds)
                {
                    // Funds without a name get the placeholder text, which also takes part in the
                    // name sort below.
                    var fundName = fund.FundName.IsNotNullOrEmpty()
                        ? fund.FundName : _resources.FundNamePlaceHolder;
                    fund.FundName = fundName;
                    // Each fund adds at most one point, and only while points remain, so the
                    // largest fractions are rounded up first.
                    var percentageToAllocate = overallPercentage > 0 ?
                        Math.Truncate(fund.Percentage) + 1 : Math.Truncate(fund.Percentage);
                    // Stored as a fraction of one, so 34 points become 0.34.
                    fund.AllocatedPercentage = percentageToAllocate / TotalPercentage;
                    overallPercentage--;
                }

                // The second sort is the main key, Value descending; LINQ ordering is stable, so
                // funds with equal Value keep the name order from the first sort.
                funds = funds.OrderBy(a => a.FundName)
                             .OrderByDescending(o => o.Value).ToList();

                // Written back and saved so that later steps of the flow see the rounded, named
                // and reordered funds.
                _sessionModel.FundAllocations = funds;
                _sessionRepository.Update(_sessionModel);
            }
        }
    }
}
