/*
 * Builds the dashboard card for one group account. GetDisplayData asks the validator for the
 * account's data state and fills the card's elements from one of three paths: title and data
 * groups when data is sufficient, error elements from the error mapper when it is insufficient,
 * and a title plus a loading account-number row when it is uninitialized. Only the sufficient path
 * attaches a tap command, built by the investment-portfolio command creator. The current UTC time
 * from the date provider stamps the fund value caption.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Error;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using System.Linq;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.ViewModels.DisplayData.GroupAccounts
{
    public class GroupAccountDisplayDataMapper : IGroupAccountDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IGroupAccountDataValidator<GroupAccount> _groupAccountDataValidator;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;
        private readonly ITitleImageElementMapper _titleImageElementMapper;
        private readonly IDateTimeProvider _dateTimeProvider;

        public GroupAccountDisplayDataMapper(
            IDisplayDataCommandCreatorFactory commandCreatorFactory,
            IGroupAccountDataValidator<GroupAccount> groupAccountDataValidator,
            IErrorStateElementsMapper errorStateElementsMapper,
            ITitleImageElementMapper titleImageElementMapper,
            IDateTimeProvider dateTimeProvider)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _groupAccountDataValidator = groupAccountDataValidator;
            _errorStateElementsMapper = errorStateElementsMapper;
            _titleImageElementMapper = titleImageElementMapper;
            _dateTimeProvider = dateTimeProvider;
        }

        /// <summary>
        /// Tags the card with the account number so callers can find it again, and gives every
        /// group-account card priority tier 500. The Sufficient and Insufficient paths dereference
        /// products, so callers must pass a list, which may be empty.
        /// </summary>
        public CardDisplayData GetDisplayData(GroupAccount groupAccount, IList<GroupProduct> products)
        {
            Throw.IfNull(groupAccount, nameof(groupAccount));

            var displayData = new CardDisplayData
            {
                Tag = groupAccount.AccountNumber,
                Tier = new DisplayDataPriority { Tier = 500 },
                Elements = new List<ElementViewModel>(),
            };

            var displayDataState = _groupAccountDataValidator.GetDataState(groupAccount);
            // The same command creator is used for every state; it supplies both the tap command
            // and the commands inside the error elements.
            var commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.InvestmentPortfolio);
            var items = new List<ElementViewModel>();

            // A state outside the three handled cases leaves items empty, so the card is returned
            // with no elements and no tap command.
            switch (displayDataState)
            {
                case GroupAccountDataState.Sufficient:
                    items.AddRange(GetSynchronizedDataElements(groupAccount, products));
                    displayData.DisplayDataTappedCommand = commandCreator.CreateViewDetailsCommand(groupAccount: groupAccount);
                    break;
                case GroupAccountDataState.Insufficient:
                    // Only the first product goes to the error mapper, or the default value when
                    // the list is empty.
                    items.AddRange(_errorStateElementsMapper.GetGroupAccountApiErrorElements(groupAccount, products.FirstOrDefault(), commandCreator));
                    break;
                case GroupAccountDataState.Uninitialized:
                    items.AddRange(GetUnsynchronizedDataElements(groupAccount));
                    break;
            }
            // Replaces the placeholder list from the initializer with the elements chosen above.
            displayData.Elements = items;
            return displayData;
        }

        /// <summary>
        /// Returns two groups: a horizontal row with the title and a neutral status indicator,
        /// above a vertical stack of account number, product count and fund value. The product
        /// count is the length of the list passed in, so two matching products show "2".
        /// </summary>
        private IList<ElementViewModel> GetSynchronizedDataElements(GroupAccount groupAccount, IList<GroupProduct> products)
        {
            // The "value at" caption uses the current UTC time, not a date taken from the
            // valuation.
            var productFormattedDate = DateTimeValueConverter.GetProductFormattedDate(_dateTimeProvider.CurrentDateTimeUtc());
            string valueAt = string.Format(ProductDisplayDataStrings.ValueFormatFundValueAt, productFormattedDate);

            var isGroupingTitleElements = new List<ElementViewModel>
            {
                _titleImageElementMapper.GetTitleElement(groupAccount),
                new ElementCardStatusIndicatorViewModel(CardStatus.Neutral),
            };
            // A missing valuation becomes 0 through GetValueOrDefault and is shown as a zero
            // currency amount with two decimals.
            var isGroupingDataElements = new List<ElementViewModel>
            {
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleAccountNumber, groupAccount.AccountNumber),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleProducts, products.Count.ToString()),
                new ElementCardFinancialTitleValueViewModel(
                    ProductDisplayDataStrings.TitleFundValue,
                    groupAccount.Valuation.GetValueOrDefault().ToCurrencyString(2),
                    valueAt)
            };
            var titleElements = new ElementCardGroupViewModel(isGroupingTitleElements, GroupLayoutDirection.Horizontal);
            var dataElements = new ElementCardGroupViewModel(isGroupingDataElements, GroupLayoutDirection.Vertical);

            var elements = new List<ElementViewModel>
            {
                titleElements,
                dataElements,
            };

            return elements;
        }

        /// <summary>
        /// Used before the account's data is initialized: only the title and the account number are
        /// shown, and the account number row is flagged as loading.
        /// </summary>
        private IList<ElementViewModel> GetUnsynchronizedDataElements(GroupAccount groupAccount)
        {
            var elements = new List<ElementViewModel>
            {
                _titleImageElementMapper.GetTitleElement(groupAccount),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleAccountNumber, groupAccount.AccountNumber, isLoading: true),
            };

            return elements;
        }
    }
}
