/*
 * Builds the card for a product that stays locked until the user completes photo verification.
 * GetDisplayData lays the card out in this order: a horizontal group of the product title and a
 * Verify status indicator, the policy number, an optional pension fund value row, a message, a
 * divider and an Unlock button. The current photo verification status from the verification
 * behavior picks both the message text and whether the Unlock button is enabled. A subclass can
 * change either choice through the two protected virtual methods.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Authentication.Verification;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Navigation;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products
{
    public class LockedProductDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly ITitleImageElementMapper _titleImageElementMapper;
        private readonly ILockedCommandCreator _lockedCommandCreator;
        /// <summary>
        /// GetDisplayMessage and ShouldCallToActionBeEnabled each read the verification status from
        /// this behavior on their own, so one card build reads it twice.
        /// </summary>
        private readonly IPhotoVerificationBehavior _photoVerificationBehavior;
        private readonly ISimpleNavigator _simpleNavigator;

        public LockedProductDisplayDataMapper(ITitleImageElementMapper titleImageElementMapper,
            ILockedCommandCreator lockedCommandCreator, IPhotoVerificationBehavior photoVerificationBehavior, ISimpleNavigator simpleNavigator)
        {
            _titleImageElementMapper = titleImageElementMapper;
            _lockedCommandCreator = lockedCommandCreator;
            _photoVerificationBehavior = photoVerificationBehavior;
            _simpleNavigator = simpleNavigator;
        }

        public CardDisplayData GetDisplayData(Product product)
        {
            Throw.IfNull(product, nameof(product));

            // The card is flagged as loading while the product has not finished loading, but its
            // elements are still filled in below.
            var cardDisplayData = new CardDisplayData
            {
                Tag = product.SecurePolicyNumber,
                Tier = new DisplayDataPriority { Tier = 550 },
                IsLoading = !product.IsLoadingCompleted,
                ContentDescription = $"DisplayData {product.SecurePolicyNumber}"
            };

            // The command is created whether or not the button ends up enabled; only the enabled
            // flag passed to the call-to-action changes.
            var lockedPolicyCommand = _lockedCommandCreator.CreateLockedPolicyCommand(product, _simpleNavigator);
							
            cardDisplayData.Elements = new List<ElementViewModel>
            {
                new ElementCardGroupViewModel(new List<ElementViewModel>
                {
                    _titleImageElementMapper.GetTitleElement(product),
                    new ElementCardStatusIndicatorViewModel(CardStatus.Verify)
                },
                    GroupLayoutDirection.Horizontal),
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber,
                    product.PolicyNumber)
            };

            // This must run after Elements is assigned and before the closing elements are
            // appended, because it uses Add. That places the fund value row directly under the
            // policy number and above the message.
            ShowFundValueIfPension(product, cardDisplayData);

            cardDisplayData.Elements.TryAddRange(new List<ElementViewModel>
            {
                new ElementTextViewModel(GetDisplayMessage()),
                new ElementDividerViewModel(),
                new ElementCardCallToActionViewModel(
                    new Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonUnlock,
                        lockedPolicyCommand), ShouldCallToActionBeEnabled())
            });

            return cardDisplayData;
        }

        /// <summary>
        /// InProgress and Failed each get their own message. Every other status, including Enrolled
        /// and Error, falls through to the locked message.
        /// </summary>
        protected virtual string GetDisplayMessage()
        {
            string displayMessage = null;

            switch (_photoVerificationBehavior.GetPhotoVerificationStatus())
            {
                case PhotoVerificationStatus.InProgress:

                    displayMessage = ProductDisplayDataStrings.MessageVerificationInProgress;
                    break;

                case PhotoVerificationStatus.Failed:

                    displayMessage = ProductDisplayDataStrings.MessageFailed;
                    break;

                default:

                    displayMessage = ProductDisplayDataStrings.MessageLocked;
                    break;
            }

            return displayMessage;
        }

        /// <summary>
        /// Only Enrolled and Error enable the Unlock button, so a user whose verification is in
        /// progress or has failed sees the button disabled.
        /// </summary>
        protected virtual bool ShouldCallToActionBeEnabled()
        {
            var photoVerificationStatus = _photoVerificationBehavior.GetPhotoVerificationStatus();

            return photoVerificationStatus == PhotoVerificationStatus.Enrolled ||
                   photoVerificationStatus == PhotoVerificationStatus.Error;
        }

        private static void ShowFundValueIfPension(Product product, CardDisplayData displayData)
        {
            // Non-pension products, and pensions without a fund value, add nothing, so the card
            // has no fund value row.
            if (!(product is PensionProduct pensionProduct) || !pensionProduct.HasFundValue)
            {
                return;
            }

            var dateText =
                string.Format(ProductDisplayDataStrings.ValueFormatLastUpdated,
                    DateTimeValueConverter.GetProductFormattedDate(pensionProduct.FundValueDate));

            // FundValue.Value is read only after HasFundValue has passed the guard above.
            var fundValueElement = new ElementCardFinancialTitleValueViewModel(
                ProductDisplayDataStrings.TitleFundValue,
                pensionProduct.FundValue.Value.ToCurrencyString(), dateText);

            displayData.Elements.Add(fundValueElement);
        }
    }
}
