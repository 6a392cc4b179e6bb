using Bellalin.Mobile.Behaviors.Authentication.Verification;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Navigation;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Retirement {
    /// <summary>
    ///     Product display data mapper, will returns the data for a locked bulk purchase
    ///     annuity product
    /// </summary>
    public class LockedBulkPurchaseAnnuityProductDisplayDataMapper : IProductDisplayDataMapper {
        private readonly ILockedCommandCreator _lockedCommandCreator;
        private readonly IPhotoVerificationBehavior _photoVerificationBehavior;
        private readonly ISimpleNavigator _simpleNavigator;
        private readonly ITitleImageElementMapper _titleImageElementMapper;

        /// <summary>
        ///     Creates a new instance of the mapper
        /// </summary>
        /// <param name="lockedCommandCreator">The command creator for locked products</param>
        /// <param name="photoVerificationBehavior">Photo verification behavior</param>
        /// <param name="titleImageElementMapper">The title and image mapper</param>
        /// <param name="simpleNavigator">A simple navigator object to push a view onto the stack</param>
        public LockedBulkPurchaseAnnuityProductDisplayDataMapper(
            ILockedCommandCreator lockedCommandCreator,
            IPhotoVerificationBehavior photoVerificationBehavior,
            ITitleImageElementMapper titleImageElementMapper,
            ISimpleNavigator simpleNavigator) {
            _lockedCommandCreator = lockedCommandCreator;
            _photoVerificationBehavior = photoVerificationBehavior;
            _titleImageElementMapper = titleImageElementMapper;
            _simpleNavigator = simpleNavigator;
        }

        /// <inheritdoc />
        public CardDisplayData GetDisplayData(Product product) {
            Throw.IfNull(product, nameof(product));
            // Throws unless the product is a BulkPurchaseAnnuityProduct.
            Throw.IfNotExpectedClassType(product, nameof(product), typeof(BulkPurchaseAnnuityProduct),
                out BulkPurchaseAnnuityProduct typedProduct);

            var cardDisplayData = new CardDisplayData
            {
                Tag = typedProduct.SecurePolicyNumber,
                Tier = new DisplayDataPriority { Tier = 550 },
                IsLoading = !product.IsLoadingCompleted,
                ContentDescription = $"DisplayData {typedProduct.SecurePolicyNumber}"
            };

            // The unlock command is created on every call, whatever the verification status; only
            // the button's enabled flag changes.
            IAsyncCommand lockedDataCommand = _lockedCommandCreator.CreateLockedPolicyCommand(product, _simpleNavigator);

            cardDisplayData.Elements = new List<Presentation.Elements.ElementViewModel>()
            {
                new Presentation.Elements.Cards.ElementCardGroupViewModel(
                    new List<Presentation.Elements.ElementViewModel>()
                    {
                        _titleImageElementMapper.GetTitleElement(product),
                        new Presentation.Elements.Cards.ElementCardStatusIndicatorViewModel(
                            Presentation.Elements.Cards.CardStatus.Locked)
                    },
                    Presentation.Elements.Cards.GroupLayoutDirection.Horizontal),

                new Presentation.Elements.Cards.ElementCardTitleValueViewModel(
                    ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber),
                new Presentation.Elements.ElementTextViewModel(
                    GetDisplayMessage()),

                new Presentation.Elements.ElementDividerViewModel(),

                new Presentation.Elements.Cards.ElementCardCallToActionViewModel(new System.Tuple<string, IAsyncCommand>(
                    ProductDisplayDataStrings.ButtonUnlock, lockedDataCommand), ShouldCallToActionBeEnabled())
            };

            return cardDisplayData;
        }

        /// <summary>
        ///     Gets the display message for the label depending on the status of the photo verification.
        /// </summary>
        /// <returns>Locked/Verification in progress/Verification Failed string resource</returns>
        private string GetDisplayMessage() {
            string returnString;
            // Only InProgress and Failed have their own messages; every other status, including
            // NotStarted and NotAvailable, shows the locked message.
            switch (_photoVerificationBehavior.GetPhotoVerificationStatus()) {
                case PhotoVerificationStatus.InProgress: {
                    returnString = ProductDisplayDataStrings.MessageVerificationInProgress;
                    break;
                }
                case PhotoVerificationStatus.Failed: {
                    returnString = ProductDisplayDataStrings.MessageFailed;
                    break;
                }

                default: {
                    returnString = ProductDisplayDataStrings.MessageLocked;
                    break;
                }
            }

            return returnString;
        }

        /// <summary>
        ///     Checks the verification status and determines whether the button should be active or not.
        /// </summary>
        /// <returns>True if button be enabled, false otherwise.</returns>
        private bool ShouldCallToActionBeEnabled() {
            // The button is enabled only before verification starts or when it is not available,
            // which stops a second unlock while one is in progress or after it has failed.
            PhotoVerificationStatus verificationStatus = _photoVerificationBehavior.GetPhotoVerificationStatus();

            return verificationStatus == PhotoVerificationStatus.NotStarted ||
                   verificationStatus == PhotoVerificationStatus.NotAvailable;
        }
    }
}
