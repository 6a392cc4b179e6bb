/*
 * Builds the card for a locked platform account. The card has a header with a title and an Add
 * status indicator, the account number, and a message chosen from the photo verification status.
 * It can also have a block of sub-account values, and it always ends with an unlock button. The
 * unlock command comes from the locked-command creator, which is given the navigator. The
 * verification behavior is asked both for the message and for whether that button is enabled.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Authentication.Verification;
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.Products;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Navigation;
using System.Collections.Generic;
using System.Linq;

namespace Bellalin.Mobile.ViewModels.DisplayData.PlatformAccounts
{
    public class LockedPlatformAccountDisplayDataMapper : IPlatformAccountDisplayDataMapper
    {
        /// <summary>
        /// Fixed tier given to every locked card, whatever the account holds. The MyMoney mapper
        /// computes its priority instead.
        /// </summary>
        private const int LockedAccountTier = 550;

        private readonly ILockedCommandCreator _lockedCommandCreator;
        private readonly IPhotoVerificationBehavior _photoVerificationBehavior;
        private readonly ISimpleNavigator _simpleNavigator;

        public LockedPlatformAccountDisplayDataMapper(
            ILockedCommandCreator lockedCommandCreator,
            IPhotoVerificationBehavior photoVerificationBehavior,
            ISimpleNavigator simpleNavigator)
        {
            _lockedCommandCreator = lockedCommandCreator;
            _photoVerificationBehavior = photoVerificationBehavior;
            _simpleNavigator = simpleNavigator;
        }

        public CardDisplayData GetDisplayData(Account account)
        {
            Throw.IfNull(account, nameof(account));

            // The card is built in full even while the account is loading; IsLoading is just the
            // inverse of IsLoaded.
            var displayData = new CardDisplayData
            {
                Tag = account.SecureAccountNumber,
                Tier = new DisplayDataPriority { Tier = LockedAccountTier },
                IsLoading = !account.IsLoaded,
                ContentDescription = "DisplayData " + account.SecureAccountNumber
            };

            IAsyncCommand callToActionCommand = _lockedCommandCreator.CreateLockedAccountCommand(account, _simpleNavigator);
            // Computed up front but shown only with the sub-account block; a null total falls back
            // to the unavailable text.
            string totalAccountValueText = account.TotalAccountValue != null
                ? account.TotalAccountValue.Value.ToCurrencyString()
                : ProductDisplayDataStrings.ValuationUnavailable;
            // This is null when SubAccounts is null, and then the sub-account block below is
            // skipped. These rows get no command, unlike the MyMoney mapper's rows.
            var financialCalls = account.SubAccounts?.Select(subAccount => new ElementCardFinancialCallToActionViewModel(
                subAccount.ProductName,
                GetSubAccountValuation(subAccount))).ToList();
            // The title falls back in order: workplace organisation name, then employer name, then
            // the default workplace string. For example, no workplace with an employer name set
            // gives the employer name.
            string title = account.Workplace != null && account.Workplace.OrganisationName.IsNotNullOrEmpty()
                ? account.Workplace.OrganisationName
                : account.EmployerName.IsNotNullOrEmpty() ? account.EmployerName : ProductDisplayDataStrings.SubTitleWorkplaceMyMoney;

            displayData.Elements = new List<ElementViewModel>
            {
                new ElementCardGroupViewModel(new List<ElementViewModel>
                {
                    new ElementCardTitleSubTitleImageViewModel(title, "", ""),
                    new ElementCardStatusIndicatorViewModel(CardStatus.Add)
                }, GroupLayoutDirection.Horizontal),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleAccountNumber, account.AccountNumber),
                new ElementTextViewModel(GetDisplayMessage())
            };

            // The total value and the sub-account group are added together, and only when
            // financialCalls passes IsNotNullOrEmpty.
            if (financialCalls.IsNotNullOrEmpty())
            {
                displayData.Elements.TryAddRange(new List<ElementViewModel>
                {
                    new ElementCardFinancialTitleValueViewModel(ProductDisplayDataStrings.TotalAccountValue, totalAccountValueText),
                    new ElementCardFinancialCallToActionGroupViewModel(ProductDisplayDataStrings.SubProductsGroupTitle, financialCalls, false)
                });
            }

            // A divider and the unlock button close every card, so the button is always last.
            displayData.Elements.TryAddRange(new List<ElementViewModel>
            {
                new ElementDividerViewModel(),
                new ElementCardCallToActionViewModel(new System.Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonUnlock, callToActionCommand), ShouldCallToActionBeEnabled())
            });

            return displayData;
        }

        /// <summary>
        /// Searching gives the in-progress text and Failed gives the failed text. Any other status,
        /// Verified included, gives the locked text. The method is virtual, so a subclass may
        /// override the wording.
        /// </summary>
        protected virtual string GetDisplayMessage()
        {
            switch (_photoVerificationBehavior.GetPhotoVerificationStatus())
            {
                case Models.Verification.PhotoVerificationStatus.Searching:
                    return ProductDisplayDataStrings.MessageVerificationInProgress;
                case Models.Verification.PhotoVerificationStatus.Failed:
                    return ProductDisplayDataStrings.MessageFailed;
                default:
                    return ProductDisplayDataStrings.MessageLocked;
            }
        }

        /// <summary>
        /// Unlock is enabled only for Verified or Success. Searching, Failed or any other status
        /// leaves the button disabled.
        /// </summary>
        protected virtual bool ShouldCallToActionBeEnabled()
        {
            Models.Verification.PhotoVerificationStatus status = _photoVerificationBehavior.GetPhotoVerificationStatus();
            return status == Models.Verification.PhotoVerificationStatus.Verified || status == Models.Verification.PhotoVerificationStatus.Success;
        }

        /// <summary>
        /// Valuation.Value is nullable, so it is unwrapped with a second Value after the
        /// null-conditional check. A missing valuation object or value gives the unavailable text.
        /// </summary>
        private string GetSubAccountValuation(SubAccount subAccount) => subAccount.Valuation?.Value != null ? subAccount.Valuation.Value.Value.ToCurrencyString() : ProductDisplayDataStrings.ValuationUnavailable;
    }
}
