/*
 * Builds the short banner at the foot of an insurance card: a divider followed by one label
 * element that carries a date message and, in some cases, a button. GetElements chooses a renewal
 * or an expiry banner from the policy validity state. GetBellalinOnlineElements makes the same
 * choice from the product's two nullable renewal flags. Every banner path goes through
 * FormatDateString, which renders the relevant date in the product date style and inserts it into
 * a string resource. The class keeps no state, so each call builds new lists.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Models.Products.BellalinOnline;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public class ActiveStateBannerElementsMapper : IActiveStateBannerElementsMapper
    {
        /// <summary>
        /// The three auto-renewal states share the auto-renews message and the view-renewal button.
        /// Manual renewal gets the renew message with no button. The three cancellation-type states
        /// get the expiry banner instead.
        /// </summary>
        public IList<ElementViewModel> GetElements(RenewableInsuranceProduct product, PolicyValidityState state,  IDisplayDataCommandCreator commandCreator)
        {
            var elements = new List<ElementViewModel>();

            switch (state)
            {
                case PolicyValidityState.AutoRenewalAllowed:
                case PolicyValidityState.AutoRenewalMtaRejected:
                case PolicyValidityState.AutoRenewalCollectingMtaResponse:
                    elements.AddRange(GetRenewalElements(product, ProductDisplayDataStrings.MessageFormatAutoRenews, commandCreator, state));
                    break;

                case PolicyValidityState.ManualRenewal:
                    elements.AddRange(GetRenewalElements(product, ProductDisplayDataStrings.MessageFormatRenew, commandCreator, state));
                    break;

                case PolicyValidityState.PendingCancellation:
                case PolicyValidityState.RenewalOrCancellationDueCancelled:
                case PolicyValidityState.CancelledOrLapsed:
                    elements.AddRange(GetExpiryElements(product, commandCreator));
                    break;
                // Any other state is only logged, so the caller still receives an empty list
                // rather than null.
                default:
                    Logger.Log($"No banner elements for state: {state}");
                    break;
            }

            return elements;
        }

        /// <summary>
        /// Both flags are bool? and are compared with == true or == false, so a null in either flag
        /// leaves both branches untaken and returns an empty list. For example, IsInRenewal true
        /// with AutomaticRenewal null produces no banner. A product that is not in renewal also
        /// gets none.
        /// </summary>
        public IList<ElementViewModel> GetBellalinOnlineElements(BellalinOnlineStatableProduct product, IDisplayDataCommandCreator commandCreator)
        {
            var elements = new List<ElementViewModel>();

            if (product.IsInRenewal == true && product.AutomaticRenewal == true)
            {
                elements.AddRange(GetBellalinOnlineRenewalElements(product, ProductDisplayDataStrings.MessageFormatAutoRenews, commandCreator));
            }
            else if (product.IsInRenewal == true && product.AutomaticRenewal == false)
            {
                elements.AddRange(GetBellalinOnlineExpiryElements(product, commandCreator));
            }

            return elements;
        }

        /// <summary>
        /// The caller's validity state is passed in only to decide whether the label carries a
        /// button. The message itself depends only on the format and RenewalDate.
        /// </summary>
        private IList<ElementViewModel> GetRenewalElements(RenewableInsuranceProduct product, string renewMessageFormat, IDisplayDataCommandCreator commandCreator, PolicyValidityState policyValidityState)
        {
            var formattedMessage = FormatDateString(renewMessageFormat, product.RenewalDate);

            // Manual renewal passes a null action, giving a label without a button. Every other
            // state that reaches here attaches the view-renewal button, whose command is created
            // with a null argument rather than a policy number.
            ElementViewModel button = policyValidityState == PolicyValidityState.ManualRenewal
                ? new ElementCardLabelCallToActionViewModel(formattedMessage, null)
                : new ElementCardLabelCallToActionViewModel(formattedMessage, new Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ViewRenewalButton, commandCreator.CreateViewRenewCommand(null)));

            // All four builders return the same two-element shape, divider first and label second,
            // which GetElements appends unchanged.
            return new List<ElementViewModel>
            {
                new ElementDividerViewModel(),
                button
            };
        }

        /// <summary>
        /// Unlike GetRenewalElements, the view-renewal command here receives the product's secure
        /// policy number.
        /// </summary>
        private IList<ElementViewModel> GetBellalinOnlineRenewalElements(BellalinOnlineStatableProduct product, string messageFormatAutoRenews, IDisplayDataCommandCreator commandCreator)
        {
            var formattedMessage = FormatDateString(messageFormatAutoRenews, product.RenewalDate);

            return new List<ElementViewModel>
            {
                new ElementDividerViewModel(),
                new ElementCardLabelCallToActionViewModel(formattedMessage, new Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ViewRenewalButton,  commandCreator.CreateViewRenewCommand(product.SecurePolicyNumber)))
            };
        }

        /// <summary>
        /// The expiry message uses LastDateOfCover rather than the renewal date.
        /// </summary>
        private IList<ElementViewModel> GetExpiryElements(RenewableInsuranceProduct product, IDisplayDataCommandCreator commandCreator)
        {
            var formattedMessage = FormatDateString(ProductDisplayDataStrings.MessageFormatExpiry, product.LastDateOfCover);

            IAsyncCommand createRenewCommand = commandCreator.CreateRenewCommand(product.SecurePolicyNumber);

            // If the command creator returns no renew command, the tuple stays null and the label
            // gets a null action, the same as in manual renewal.
            var renewCommand = createRenewCommand != null ? new Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonRenew, createRenewCommand) : null;

            return new List<ElementViewModel>
            {
                new ElementDividerViewModel(),
                new ElementCardLabelCallToActionViewModel(formattedMessage, renewCommand)
            };
        }

        private IList<ElementViewModel> GetBellalinOnlineExpiryElements(BellalinOnlineStatableProduct product, IDisplayDataCommandCreator commandCreator)
        {
            // The date shown is one day before RenewalDate, so a renewal on day N reads as cover
            // ending on day N-1. Reading RenewalDate.Value needs the date to be present; a null
            // RenewalDate throws InvalidOperationException here.
            var formattedMessage = FormatDateString(ProductDisplayDataStrings.MessageFormatExpiry, product.RenewalDate.Value.AddDays(-1));

            return new List<ElementViewModel>
            {
                new ElementDividerViewModel(),
                new ElementCardLabelCallToActionViewModel(formattedMessage, new Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonRenew, 
                    commandCreator.CreateRenewCommand(product.SecurePolicyNumber)))
            };
        }

        /// <summary>
        /// This is shared by all four banner builders. The nullable date is resolved through the
        /// GetDateTime extension, formatted by DateTimeValueConverter, and then substituted into
        /// the format string by string.Format.
        /// </summary>
        private string FormatDateString(string dateStringFormat, DateTime? dateTime)
        {
            var formattedDate = DateTimeValueConverter.GetProductFormattedDate(dateTime.GetDateTime());
            return string.Format(dateStringFormat, formattedDate);
        }
    }
}
