/*
 * Drives the managed-fund version of the single-payment allocation step, shown as step 2 of 3,
 * where the user does not enter any percentages. Instead of one element per fund it shows a single
 * expandable entry for the managed fund, with a title and subtitle set in the header step. The
 * continue command goes straight to the base class, so this screen writes nothing to the session.
 * Actions raised by elements are passed on through OnUserEvent.
 */
using System;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Support.ConfirmationDialer;
using Bellalin.Mobile.ViewModels.Support.Products.Cards;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class SinglePaymentFundAllocationMyMoneyManagedChildViewModel : BaseSinglePaymentFundAllocationChildViewModel, ISinglePaymentFundAllocationMyMoneyManagedChildViewModel
    {
        private readonly IFundAllocationResources _fundAllocationResources;
        private string _titleLabel;
        private string _subtitleLabel;
        private ElementExpandableViewModel _fundAllocationViewModel;
        public event EventHandler<SinglePaymentFundAllocationEventArgs> OnUserEvent;

        public string TitleLabel
        {
            get { return _titleLabel; }
            private set { SetPropertyIfChanged(ref _titleLabel, value); }
        }

        public string SubtitleLabel
        {
            get { return _subtitleLabel; }
            private set { SetPropertyIfChanged(ref _subtitleLabel, value); }
        }

        public ElementExpandableViewModel FundAllocationViewModel
        {
            get { return _fundAllocationViewModel; }
            private set { SetPropertyIfChanged(ref _fundAllocationViewModel, value); }
        }

        protected override int NoOfSteps => 3;
        protected override int CurrentStep => 2;

        protected override string PhoneNumber => PhoneNumberStrings.MyMoneySinglePaymentGeneralEnquiries;

        public SinglePaymentFundAllocationMyMoneyManagedChildViewModel(IMainThreadComponent mainThreadComponent,
            IConfirmationDialer confirmationDialer,
            ISinglePaymentInAppCommonResources commonResources,
            IFundAllocationResources fundAllocationResources) : base(mainThreadComponent, confirmationDialer,
            commonResources)
        {
            _fundAllocationResources = fundAllocationResources;
        }

        /// <summary>
        /// Passes the caller's continue command unchanged, unlike the choose-your-own screen, which
        /// saves allocations before continuing.
        /// </summary>
        public void SetUp(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needHelpCommand) =>
            SetUp(continueCommand, needHelpCommand, SinglePaymentFundAllocationStrings.ChangeFundAllocationInfo);

        protected override void SetUpHeader()
        {
            // The base header setup runs first, and then the managed-specific title and subtitle
            // are set.
            base.SetUpHeader();
            TitleLabel = SinglePaymentFundAllocationStrings.Title;
            SubtitleLabel = SinglePaymentFundAllocationStrings.SubtitleManaged;
        }

        /// <summary>
        /// The entry takes the managed fund name, an empty second text, a null third argument and
        /// the first colour from the allocation resources.
        /// </summary>
        protected override void SetUpFundAllocations() => FundAllocationViewModel = new ElementExpandableViewModel(
            SinglePaymentFundAllocationStrings.ManagedFundName,
            string.Empty,
            null,
            _fundAllocationResources.GetItemColor(0)
        );

        protected override void HandleActionTag(SinglePaymentFundAllocationEventType tag) =>
            OnUserEvent?.Invoke(this, new SinglePaymentFundAllocationEventArgs(tag));
    }
}
