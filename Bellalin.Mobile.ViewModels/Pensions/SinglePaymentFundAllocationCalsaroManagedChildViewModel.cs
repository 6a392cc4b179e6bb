/*
 * Presents a single fixed allocation in which the session's investment approach receives the whole
 * payment at 100%. The session is read once when the instance is built. SetUpHeader copies the
 * heading texts from resources into bindable properties. SetUpFundAllocations builds one
 * expandable element for the approach, and action tags are forwarded to listeners through
 * OnUserEvent.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Bellalin.Mobile.ViewModels.Support.ConfirmationDialer;
using Bellalin.Mobile.ViewModels.Support.Products.Cards;
using System;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class SinglePaymentFundAllocationCalsaroManagedChildViewModel : BaseSinglePaymentFundAllocationChildViewModel, ISinglePaymentFundAllocationCalsaroManagedChildViewModel
    {
        /// <summary>
        /// The whole payment is shown as one allocation, so the displayed value is always "100%".
        /// </summary>
        private const int TotalPercentage = 100;
        private string _allocationOfFunds;
        private string _basedAllocationOfFunds;
        private string _fundAllocation;
        private string _monthlyPaymentAllocationNoInvestmentStrategyManaged;
        private ElementExpandableViewModel _fundAllocationViewModel;

        private readonly IFundAllocationResources _fundAllocationResources;
        private readonly ISinglePaymentInAppFundAllocationResources _fundResources;
        /// <summary>
        /// Read once in the constructor, so later repository updates are not seen by this instance.
        /// </summary>
        private readonly SinglePaymentSession _sessionModel;

        public event EventHandler<SinglePaymentFundAllocationEventArgs> OnUserEvent;

        /// <summary>
        /// These header strings are assigned by SetUpHeader rather than read from resources on each
        /// get.
        /// </summary>
        public string AllocationOfFunds
        {
            get => _allocationOfFunds;
            private set => SetPropertyIfChanged(ref _allocationOfFunds, value);
        }

        public string BasedAllocationOfFunds
        {
            get => _basedAllocationOfFunds;
            private set => SetPropertyIfChanged(ref _basedAllocationOfFunds, value);
        }

        public string FundAllocation 
        { 
            get => _fundAllocation;
            private set => SetPropertyIfChanged(ref _fundAllocation, value);
        }

        public string MonthlyPaymentAllocationNoInvestmentStrategyManaged
        {
            get => _monthlyPaymentAllocationNoInvestmentStrategyManaged;
            private set => SetPropertyIfChanged(ref _monthlyPaymentAllocationNoInvestmentStrategyManaged, value);
        }

        public ElementExpandableViewModel FundAllocationViewModel
        { 
            get => _fundAllocationViewModel;
            private set => SetPropertyIfChanged(ref _fundAllocationViewModel, value);
        }

        /// <summary>
        /// Same step position and enquiries number as the choose-your-own screen.
        /// </summary>
        protected override int NoOfSteps => 4;

        protected override int CurrentStep => 2;

        protected override string PhoneNumber => PhoneNumberStrings.CalsaroSinglePaymentGeneralEnquiries;

        public SinglePaymentFundAllocationCalsaroManagedChildViewModel(
            IMainThreadComponent mainThreadComponent, 
            IConfirmationDialer confirmationDialer,
            ISinglePaymentInAppCommonResources commonResources, 
            IFundAllocationResources fundAllocationResources,
            ISynchronousBasicRepository<SinglePaymentSession> sessionRepository, 
            ISinglePaymentInAppFundAllocationResources fundResources) : base(mainThreadComponent, confirmationDialer, commonResources)
        {
            _fundAllocationResources = fundAllocationResources;
            _fundResources = fundResources;
            _sessionModel = sessionRepository.Get<SinglePaymentSession>();
        }

        /// <summary>
        /// Two-argument entry point that passes the change-fund-allocation info string to the base
        /// SetUp as the section text.
        /// </summary>
        public void SetUp(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needHelpCommand) =>
            SetUp(continueCommand,
                  needHelpCommand,
                  SinglePaymentFundAllocationStrings.ChangeFundAllocationInfo);

        protected override void SetUpHeader()
        {
            // Base header setup runs first, then the four resource strings are copied into the
            // bindable properties.
            base.SetUpHeader();

            AllocationOfFunds = _fundResources.AllocationOfFunds;
            BasedAllocationOfFunds = _fundResources.BasedAllocationOfFunds;
            FundAllocation = _fundResources.FundAllocation;
            MonthlyPaymentAllocationNoInvestmentStrategyManaged = _fundResources.MonthlyPaymentAllocationNoInvestmentStrategyManaged;
        }

        /// <summary>
        /// Builds one element from the investment approach text, the "100%" label and the colour
        /// that GetItemColor returns for index 0.
        /// </summary>
        protected override void SetUpFundAllocations() =>
            FundAllocationViewModel = new ElementExpandableViewModel(_sessionModel.InvestmentApproach, $"{TotalPercentage}%",
                                                                     hexColor: _fundAllocationResources.GetItemColor(0));

        protected override void HandleActionTag(SinglePaymentFundAllocationEventType tag)
        {
            // Forwards the tag through OnUserEvent; nothing happens when no handler is attached.
            OnUserEvent?.Invoke(this, new SinglePaymentFundAllocationEventArgs(tag));
        }
    }
}
