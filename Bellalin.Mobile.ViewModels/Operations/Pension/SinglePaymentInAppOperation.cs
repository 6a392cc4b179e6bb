/*
 * Builds the read-only information content for one-off pension payments. It is shaped as one
 * section of one element collection that a section-based view model consumes.
 * CreateElementSections mixes two kinds of image: remote badges, whose relative paths are joined
 * to the configured content base URL, and bundled images referenced by name. The single link on
 * the screen runs the pension-and-retirement command taken from the model passed in.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Resource;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Bellalin.Mobile.Models.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class SinglePaymentInAppOperation : BaseViewModelOperation, IElementSectionViewModelOperation<SinglePaymentInAppOperationModel>
    {
        /// <summary>
        /// This path and the next are relative to ServerConfiguration.ContentBaseUrl and are turned
        /// into absolute remote URLs in CreateElementSections.
        /// </summary>
        const string ImagePaymentViaOnlineBankTransfer = @"static/core/icons/v1/product/badge/png/transfer-your-isa-badge.png";
        const string ImageFundAllocation = @"static/core/icons/v1/product/badge/png/ways-to-invest-badge.png";
        /// <summary>
        /// This name and the next are not paths. They are used with ImageSource.Image and are never
        /// joined to the content base URL.
        /// </summary>
        const string ImageTellUsDetails = @"icon_tell_us_details";
        const string ImageReviewYourPayment = @"icon_review_payment";

        private readonly ISinglePaymentInAppResources _resources;
        private readonly ServerConfiguration _serverConfig;

        /// <summary>
        /// Only stores its dependencies. Nothing is built until CreateElementSections is called.
        /// </summary>
        public SinglePaymentInAppOperation(ISinglePaymentInAppResources resources, ServerConfiguration serverConfig)
        {
            _resources = resources;
            _serverConfig = serverConfig;
        }

        /// <summary>
        /// Builds a fresh section list on each call and keeps no state between calls, so repeated
        /// calls with the same model yield equivalent content.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(SinglePaymentInAppOperationModel operationModel)
        {
            // One entry that pairs the YourPensionAndRetirement text with the model's command. The
            // links element at the end of the list shows it inside the FindOutMoreAbout text.
            IList<KeyValuePair<string, IAsyncCommand>> links = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(_resources.YourPensionAndRetirement, operationModel.YourPensionAndRetirementCommand)
            };

            // Both remote images are resolved here, once per call, before the element list that
            // uses them is built.
            var onlineBankTransfer = new ImageData(ImageSource.Remote, UriConcatenator.CreateUri(_serverConfig.ContentBaseUrl, ImagePaymentViaOnlineBankTransfer).AbsoluteUri);
            var allocation = new ImageData(ImageSource.Remote, UriConcatenator.CreateUri(_serverConfig.ContentBaseUrl, ImageFundAllocation).AbsoluteUri);
            
            // Exactly one section containing exactly one collection. All the content of this
            // screen sits in that single collection.
            return new List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    // Places the content under the Info section key, by which consumers of
                    // IElementSectionViewModelOperation can find it.
                    SectionKey  = ElementSectionKey.Info,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            // The elements form a title and introduction, then a step list under
                            // CompleteOrOnlineForm and a final step under ThenMakePayment. Those
                            // two lead-in texts and the title use Large as their second margin
                            // value to set groups apart. The bank-transfer item is the only
                            // element whose last margin value is not None. Every image-text
                            // element uses square leading images.
                            Elements = new List<ElementViewModel>
                            {
                                new ElementTextViewModel(_resources.OneOffPayments, ElementTextStyle.ListItemTitle, new ElementMargins(ElementMargin.Medium, ElementMargin.Large, ElementMargin.Medium, ElementMargin.None)),
                                new ElementTextViewModel(_resources.MakeOneOffPayment, ElementTextStyle.ListItemBody, new ElementMargins(ElementMargin.Medium, ElementMargin.Small, ElementMargin.Medium, ElementMargin.None)),
                                new ElementTextViewModel(_resources.AddOneOffPayment, ElementTextStyle.ListItemBody, new ElementMargins(ElementMargin.Medium, ElementMargin.Medium, ElementMargin.Medium, ElementMargin.None)),
                                new ElementTextViewModel(_resources.CompleteOrOnlineForm, ElementTextStyle.BodyTextBlack, new ElementMargins(ElementMargin.Medium, ElementMargin.Large, ElementMargin.Medium, ElementMargin.None)),
                                new ElementImageTextViewModel(new ImageData(ImageSource.Image, ImageTellUsDetails), _resources.TellUsDetails, ElementTextStyle.ListItemBody,
                                                                elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.Small, ElementMargin.Medium, ElementMargin.None), leadingImageSize: LeadingImageSize.Square),
                                new ElementImageTextViewModel(allocation, _resources.ConfirmYourFundAllocation, ElementTextStyle.ListItemBody,
                                                                elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.Medium, ElementMargin.Medium, ElementMargin.None), leadingImageSize: LeadingImageSize.Square),
                                new ElementImageTextViewModel(new ImageData(ImageSource.Image, ImageReviewYourPayment), _resources.ReviewYourPayment, ElementTextStyle.ListItemBody,
                                                                elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.Medium, ElementMargin.Medium, ElementMargin.None), leadingImageSize: LeadingImageSize.Square),
                                new ElementTextViewModel(_resources.ThenMakePayment, ElementTextStyle.BodyTextBlack, new ElementMargins(ElementMargin.Medium, ElementMargin.Large, ElementMargin.Medium, ElementMargin.None)),
                                new ElementImageTextViewModel(onlineBankTransfer, _resources.PaymentViaOnlineBankTransfer, ElementTextStyle.ListItemBody,
                                                                elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.Small, ElementMargin.Medium, ElementMargin.Large), leadingImageSize: LeadingImageSize.Square),
                                new ElementLinksViewModel(links, _resources.FindOutMoreAbout, false, new ElementMargins(ElementMargin.Medium, ElementMargin.None, ElementMargin.Medium, ElementMargin.None), style: ElementTextStyle.ListItemBody)
                            }
                        }
                    }
                }
            };
        }
    }

    /// <summary>
    /// Carries the single command used by the link at the bottom of the one-off payment section.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class SinglePaymentInAppOperationModel
    {
        public IAsyncCommand YourPensionAndRetirementCommand { get; set; }
    }
}
