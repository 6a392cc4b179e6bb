/*
 * Builds the ordered lists of card and text view models shown in place of normal details when a
 * policy, group account or account cannot be shown normally. GetElements switches on a
 * PolicyValidityState and hands off to private builders. Most builders start with a title card
 * from the injected title mapper, followed by a number row. The API-error builders then append a
 * shared block from GetGenericFailureElements: a message, a divider and buttons whose commands
 * come from the caller's command creator. The out-of-hours builder instead reformats an
 * availability string into one text block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.Application.Support.Date;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public class ErrorStateElementsMapper : IErrorStateElementsMapper
    {
        /// <summary>
        /// Supplies the title, subtitle and image card that heads most lists built here; it is set
        /// once in the constructor.
        /// </summary>
        private readonly ITitleImageElementMapper _titleImageElementMapper;

        public ErrorStateElementsMapper(ITitleImageElementMapper titleImageElementMapper)
        {
            _titleImageElementMapper = titleImageElementMapper;
        }

        public IList<ElementViewModel> GetElements(InsuranceProduct product, PolicyValidityState policyValidityState, IDisplayDataCommandCreator commandCreator)
        {
            // Only product is checked; commandCreator is used without a check in every branch
            // except NotStarted.
            Throw.IfNull(product, nameof(product));

            IList<ElementViewModel> elements;
            switch (policyValidityState)
            {
                case PolicyValidityState.ApiError:
                    // Passes true explicitly, so the title card keeps its image on this path.
                    elements = GetApiErrorElements(product, commandCreator, true);
                    break;

                case PolicyValidityState.OutstandingQuery:
                    elements = GetContactUsElements(product, ProductDisplayDataStrings.MessageOutstandingQuery, PhoneNumber.OutstandingQuery, commandCreator);
                    break;

                case PolicyValidityState.InArrears:
                    elements = GetContactUsElements(product, ProductDisplayDataStrings.MessageInArrears, PhoneNumber.InArrears, commandCreator);
                    break;

                case PolicyValidityState.NotStarted:
                    elements = GetNotStartedElements(product);
                    break;

                case PolicyValidityState.Suspended:
                    elements = GetContactUsElements(product, ProductDisplayDataStrings.MessageSuspended, PhoneNumber.Suspended, commandCreator);
                    break;

                // UnknownApiError shares the expired layout, with its Expired status indicator and
                // last-date-of-cover message, not the API error layout.
                case PolicyValidityState.UnknownApiError:
                case PolicyValidityState.Expired:
                    elements = GetExpiredElements(product, commandCreator);
                    break;

                // Callers must cope with an empty list here, because unlisted states are logged
                // rather than thrown.
                default:
                    Logger.Log($"Unexpected error state encountered: {policyValidityState}", nameof(GetElements));
                    elements = new List<ElementViewModel>(); // showing no viewmodels
                    break;
            }

            return elements;
        }

        /// <summary>
        /// Rebuilds the mapper's title card so that the image can be dropped: when
        /// shouldIncludeIcon is false, the image name becomes an empty string. The result is the
        /// title card, the policy number row and the three generic failure elements, five in total.
        /// </summary>
        public IList<ElementViewModel> GetApiErrorElements(Product product, IDisplayDataCommandCreator commandCreator, bool shouldIncludeIcon = true)
        {
            Throw.IfNull(product, nameof(product));

            ElementCardTitleSubTitleImageViewModel element = _titleImageElementMapper.GetTitleElement(product);
            string imageName = shouldIncludeIcon ? element.ImageName : string.Empty;
            var elements = new List<ElementViewModel>
            {
                new ElementCardTitleSubTitleImageViewModel(element.Title, element.SubTitle, imageName),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber)
            };

            IList<ElementViewModel> failureElements = GetGenericFailureElements(product, commandCreator);
            elements.AddRange(failureElements);
            return elements;
        }

        /// <summary>
        /// The mapper's card for the group account is added as returned, image included. The row
        /// shows the product's AccountNumber, but the failure block's commands still use the
        /// product's PolicyNumber.
        /// </summary>
        public IList<ElementViewModel> GetGroupAccountApiErrorElements(GroupAccount groupAccount, GroupProduct product, IDisplayDataCommandCreator commandCreator)
        {
            Throw.IfNull(groupAccount, nameof(groupAccount));
            Throw.IfNull(product, nameof(product));

            ElementCardTitleSubTitleImageViewModel element = _titleImageElementMapper.GetTitleElement(groupAccount);
            var elements = new List<ElementViewModel>
            {
                element,
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleAccountNumber, product.AccountNumber)
            };

            IList<ElementViewModel> failureElements = GetGenericFailureElements(product, commandCreator);
            elements.AddRange(failureElements);
            return elements;
        }

        public IList<ElementViewModel> GetOutOfHoursErrorElements(Product product, bool shouldIncludeIcon = true)
        {
            Throw.IfNull(product, nameof(product));

            ElementCardTitleSubTitleImageViewModel element = _titleImageElementMapper.GetTitleElement(product);
            string imageName = shouldIncludeIcon ? element.ImageName : string.Empty;

            var elements = new List<ElementViewModel>
            {
                new ElementCardTitleSubTitleImageViewModel(element.Title, element.SubTitle, imageName),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber)
            };

            // OutOfHoursInfo is dereferenced unchecked, so it must be set; only Availability may
            // be null or empty, in which case just the two header elements are returned.
            if (product.OutOfHoursInfo.Availability.IsNotNullOrEmpty())
            {
                string availText = product.OutOfHoursInfo.Availability;
                string availTextColonSeparator = availText.Replace('.', ':');
                string resultSeparator = availTextColonSeparator.Replace("@", ": ");
                string[] availableTimes = resultSeparator.Split(',');


                // Split always returns at least one entry, so this holds for any non-empty
                // availability.
                if (availableTimes.Length > 0)
                {
                    // The seed ends in a newline and each entry adds another before it, so a blank
                    // line separates the message from the first time and each time sits on its own
                    // line.
                    string seedString = ProductDisplayDataStrings.OutOfHoursApiError + "\n";
                    string result = availableTimes.Aggregate(seedString, (current, availableTime) => current + "\n" + availableTime);
                    elements.Add(new ElementTextViewModel(result));
                }
            }

            return elements;
        }

        /// <summary>
        /// Both commands are keyed on the product's PolicyNumber. When the creator returns both, a
        /// two-button bar is shown; otherwise a single call-to-action is used.
        /// </summary>
        private IList<ElementViewModel> GetGenericFailureElements(Product product, IDisplayDataCommandCreator commandCreator)
        {
            IAsyncCommand manageOnlineCommand = commandCreator.CreateWebManagementCommand(product.PolicyNumber);
            IAsyncCommand callCommand = commandCreator.CreateCallCommand(PhoneNumber.ManagePolicy, product.PolicyNumber);

            ElementViewModel failureCard;

            if (manageOnlineCommand != null && callCommand != null)
            {
                var firstButtonElementMapping = new Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonGoOnline, manageOnlineCommand);
                var secondButtonElementMapping = new Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonCall, callCommand);

                failureCard = new ElementCardButtonBarViewModel(firstButtonElementMapping, secondButtonElementMapping)
                {
                    IsCallToActionDeviceControlled = true
                };
            }
            else
            {
                // Prefers the online command and falls back to the call command.
                var elementMapping = new Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonGoOnline, manageOnlineCommand ?? callCommand);
                failureCard = new ElementCardCallToActionViewModel(elementMapping, true);
            }

            var elements = new List<ElementViewModel>
            {
                new ElementTextViewModel(ProductDisplayDataStrings.MessageApiError),
                new ElementDividerViewModel(),
                failureCard
            };
            return elements;
        }

        /// <summary>
        /// Uses a fixed title card with an empty subtitle and image, then rows for the scheme name
        /// and account number; account.Scheme must be set. The two-button bar is always built, with
        /// the online command keyed on SecureAccountNumber and the call command on AccountNumber.
        /// </summary>
        public IList<ElementViewModel> GetApiErrorElements(Account account, IDisplayDataCommandCreator commandCreator)
        {
            Throw.IfNull(account, nameof(account));

            var elements = new List<ElementViewModel>
            {
                new ElementCardTitleSubTitleImageViewModel(ProductDisplayDataStrings.SubTitleWorkplaceMyMoney, "", ""),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.SchemeTitle, account.Scheme.SchemeName),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleAccountNumber, account.AccountNumber)
            };

            Tuple<string, IAsyncCommand> firstButtonElementMapping = new Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonGoOnline, commandCreator.CreateWebManagementCommand(account.SecureAccountNumber));
            Tuple<string, IAsyncCommand> secondButtonElementMapping = new Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonCall, commandCreator.CreateCallCommand(PhoneNumber.ManagePolicy, account.AccountNumber));

            elements.Add(new ElementTextViewModel(ProductDisplayDataStrings.MessageApiError));
            elements.Add(new ElementDividerViewModel());
            elements.Add(new ElementCardButtonBarViewModel(firstButtonElementMapping, secondButtonElementMapping){IsCallToActionDeviceControlled = true});

            return elements;
        }

        /// <summary>
        /// Offers no buttons and creates no commands; the message is formatted with StartDate.
        /// </summary>
        private IList<ElementViewModel> GetNotStartedElements(InsuranceProduct product)
        {
            string stateText = FormatDateString(ProductDisplayDataStrings.MessageFormatNotStarted, product.StartDate);
            return new List<ElementViewModel>
            {
                _titleImageElementMapper.GetTitleElement(product),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber),
                new ElementTextViewModel(stateText)
            };
        }

        /// <summary>
        /// Shared by the outstanding query, arrears and suspended states, which differ only in the
        /// message and in the phone number the call button dials with the policy number.
        /// </summary>
        private IList<ElementViewModel> GetContactUsElements(InsuranceProduct product, string cardMessage, PhoneNumber phoneNumber, IDisplayDataCommandCreator commandCreator)
        {
            var elements = new List<ElementViewModel>
            {
                _titleImageElementMapper.GetTitleElement(product),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber),
                new ElementTextViewModel(cardMessage),
                new ElementDividerViewModel(),
                new ElementCardCallToActionViewModel(new Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonCall, commandCreator.CreateCallCommand(phoneNumber, product.PolicyNumber)), true)
            };
            return elements;
        }

        /// <summary>
        /// The title card and the Expired indicator are grouped into one card. The message is
        /// formatted with LastDateOfCover, and the call button uses the policy-management number.
        /// </summary>
        private IList<ElementViewModel> GetExpiredElements(InsuranceProduct product, IDisplayDataCommandCreator commandCreator)
        {
            string stateText = FormatDateString(ProductDisplayDataStrings.MessageFormatExpired, product.LastDateOfCover);
            IAsyncCommand callCommand = commandCreator.CreateCallCommand(PhoneNumber.ManagePolicy, product.PolicyNumber);
            var elements = new List<ElementViewModel>
            {
                new ElementCardGroupViewModel(new List<ElementViewModel>
                {
                    _titleImageElementMapper.GetTitleElement(product),
                    new ElementCardStatusIndicatorViewModel(CardStatus.Expired)
                }),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber),
                new ElementTextViewModel(stateText),
                new ElementDividerViewModel(),
                new ElementCardCallToActionViewModel(new Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonCall, callCommand), true)
            };
            return elements;
        }

        /// <summary>
        /// Converts the nullable date with GetDateTime, formats it as a product date, and passes it
        /// as the only argument, so any placeholder in dateStringFormat must be {0}.
        /// </summary>
        private string FormatDateString(string dateStringFormat, DateTime? dateTime)
        {
            var formattedDate = DateTimeValueConverter.GetProductFormattedDate(dateTime.GetDateTime());
            return string.Format(dateStringFormat, formattedDate);
        }
    }
}
