/*
 * Turns an account into a workplace pension card whose content depends on the data state reported
 * by the validator. Sufficient and Blackout build the full layout, Uninitialized only marks the
 * card as loading, and Insufficient hands off to the error-state mapper. Priority comes from the
 * pension priority calculator. Building the full layout writes the header straight into the card's
 * element list and returns the rest for the caller to append, so the header always comes first.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.Products;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products;
using Bellalin.Mobile.ViewModels.DisplayData.Products.Retirement;
using System.Collections.Generic;
using System.Linq;

namespace Bellalin.Mobile.ViewModels.DisplayData.PlatformAccounts
{
    public class MyMoneyPlatformAccountDisplayDataMapper : IPlatformAccountDisplayDataMapper
    {
        private readonly IPlatformAccountDataValidator _platformAccountDataValidator;
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IPlatformSubAccountDisplayDataCommandCreator _subAccountCommandCreator;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;
        private readonly IBrandingElementMapper _brandingElementMapper;
        private readonly IPensionProductPriorityCalculator _pensionProductPriorityCalculator;

        public MyMoneyPlatformAccountDisplayDataMapper(IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IPlatformAccountDataValidator platformAccountDataValidator,
            IErrorStateElementsMapper errorStateElementsMapper,
            IBrandingElementMapper brandingElementMapper,
            IPensionProductPriorityCalculator pensionProductPriorityCalculator,
            IPlatformSubAccountDisplayDataCommandCreator subAccountDisplayDataCommandCreator)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _platformAccountDataValidator = platformAccountDataValidator;
            _errorStateElementsMapper = errorStateElementsMapper;
            _brandingElementMapper = brandingElementMapper;
            _pensionProductPriorityCalculator = pensionProductPriorityCalculator;
            _subAccountCommandCreator = subAccountDisplayDataCommandCreator;
        }

        public CardDisplayData GetDisplayData(Account account)
        {
            Throw.IfNull(account, nameof(account));
            Throw.IfNotExpectedClassType(account, nameof(account), typeof(Account), out Account platformAccount);

            // Elements starts empty so every branch can append to it. Tag uses the secure account
            // number, while ContentDescription uses the plain account number.
            var displayData = new CardDisplayData
            {
                Tag = platformAccount.SecureAccountNumber,
                Tier = _pensionProductPriorityCalculator.GetPriority(account),
                Elements = new List<ElementViewModel>(),
                ContentDescription = "DisplayData " + platformAccount.AccountNumber
            };

            // Only the Insufficient branch uses this command creator.
            IDisplayDataCommandCreator commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.MyMoney);
            PlatformAccountDataState dataState = _platformAccountDataValidator.GetDataState(platformAccount);

            // A state not matched here leaves the card with no elements and IsLoading unchanged.
            switch (dataState)
            {
                case PlatformAccountDataState.Blackout:
                    // Blackout builds the same layout as Sufficient but forces the total value to
                    // the unavailable text.
                    displayData.Elements.TryAddRange(GetSufficientDataElements(platformAccount, displayData, isBlackout: true));
                    break;
                case PlatformAccountDataState.Sufficient:
                    displayData.Elements.TryAddRange(GetSufficientDataElements(platformAccount, displayData));
                    break;
                case PlatformAccountDataState.Uninitialized:
                    displayData.IsLoading = true;
                    break;
                case PlatformAccountDataState.Insufficient:
                    displayData.Elements.TryAddRange(GetErrorStateElements(platformAccount, commandCreator));
                    break;
            }

            return displayData;
        }

        /// <summary>
        /// Adds the header directly to displayData.Elements and returns the body, which the
        /// caller's TryAddRange then places after the header. Scheme and SubAccounts must be
        /// non-null, because both are read without checks.
        /// </summary>
        private IEnumerable<ElementViewModel> GetSufficientDataElements(Account account, CardDisplayData displayData, bool isBlackout = false)
        {
            // With an employer name, the card gets the branding header followed by the employer
            // title. Without one, it gets only the default workplace title.
            if (account.EmployerName.IsNotNullOrEmpty())
            {
                displayData.Elements.Add(_brandingElementMapper.GetHeaderBranding());
                displayData.Elements.Add(new ElementCardTitleSubTitleImageViewModel(account.EmployerName, "", ""));
            }
            else
            {
                displayData.Elements.Add(new ElementCardTitleSubTitleImageViewModel(ProductDisplayDataStrings.SubTitleWorkplaceMyMoney, "", ""));
            }

            string totalAccountValueText = ShouldShowTotalValuation(account, isBlackout) 
                ? account.TotalAccountValue.Value.ToCurrencyString() 
                : ProductDisplayDataStrings.ValuationUnavailable;

            var elements = new List<ElementViewModel>
            {
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.SchemeTitle, account.Scheme.SchemeName),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleAccountNumber, account.AccountNumber),
                new ElementCardFinancialTitleValueViewModel(ProductDisplayDataStrings.TotalAccountValue, totalAccountValueText)
            };

            var financialCalls = new List<ElementCardFinancialCallToActionViewModel>();

            // Each sub-account row gets a details command, and the flag tells the creator whether
            // an employer name is present.
            foreach (SubAccount subAccount in account.SubAccounts)
            {
                financialCalls.Add(new ElementCardFinancialCallToActionViewModel(
                    subAccount.ProductName,
                    GetSubAccountValuation(subAccount),
                    _subAccountCommandCreator.CreateDetailsCommand(subAccount, account.EmployerName.IsNotNullOrEmpty())));
            }

            // The group's third argument is true here, whereas the locked mapper passes false.
            elements.Add(new ElementCardFinancialCallToActionGroupViewModel(ProductDisplayDataStrings.SubProductsGroupTitle, financialCalls, true));

            return elements;
        }

        /// <summary>
        /// The total shows only if it has a value, every sub-account has a valuation value, and the
        /// card is not in blackout. For example, a total with one unvalued sub-account still gives
        /// the unavailable text. With no sub-accounts the All check passes, so a present total
        /// shows.
        /// </summary>
        private static bool ShouldShowTotalValuation(Account account, bool isInBlackout)
        {
            return account.TotalAccountValue.HasValue 
                && account.SubAccounts.All(a => a.Valuation?.Value != null)
                && !isInBlackout;
        }

        /// <summary>
        /// Uses the same rule as the total: a missing valuation object or value shows the
        /// unavailable text instead of an amount.
        /// </summary>
        private static string GetSubAccountValuation(SubAccount subAccount)
        {
            if (subAccount.Valuation?.Value != null)
            {
                return subAccount.Valuation.Value.Value.ToCurrencyString();
            }
            return ProductDisplayDataStrings.ValuationUnavailable;
        }

        /// <summary>
        /// The error elements come wholly from the error-state mapper, given the account and the
        /// MyMoney command creator.
        /// </summary>
        private IEnumerable<ElementViewModel> GetErrorStateElements(Account account, IDisplayDataCommandCreator commandCreator)
        {
            return _errorStateElementsMapper.GetApiErrorElements(account, commandCreator);
        }
    }
}
