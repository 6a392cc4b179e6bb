/*
 * Supplies the fixed introduction to making a single payment: an intro paragraph followed by four
 * numbered stages, each a heading and an icon with a description. CreateElementSections returns
 * one section holding one collection, built by CreateSectionOne. All content comes from the
 * injected resource texts and four icon names; nothing depends on user or session data, so each
 * call yields an equivalent new list.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class SinglePaymentMyMoneyOperation : BaseViewModelOperation, IElementSectionViewModelOperation
    {
        /// <summary>
        /// Icon names resolved as external images, one per stage, in stage order.
        /// </summary>
        private const string ImageTellUsDetails = "icon_tell_us_details";
        private const string ImageReviewPayment = "icon_review_payment";
        private const string ImageSendEmail = "icon_send_email";
        private const string ImageMakeThePayment = "icon_make_payment";

        private readonly ISinglePaymentMyMoneyResources _resources;

        /// <summary>
        /// Only the resource texts are needed, since the content is otherwise static.
        /// </summary>
        public SinglePaymentMyMoneyOperation(ISinglePaymentMyMoneyResources resources)
        {
            _resources = resources;
        }

        /// <summary>
        /// The list has exactly one entry; further sections would be appended here in display
        /// order.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections()
        {
            return new List<ElementSectionViewModel>{CreateSectionOne()};
        }

        /// <summary>
        /// Each stage follows the same pattern: a heading with larger margins, then an icon with
        /// its text using the same margin set every time, so the four stages look alike.
        /// </summary>
        private ElementSectionViewModel CreateSectionOne()
        {
            var imageIconTellUs = new ImageData(ImageSource.ExternalImage, ImageTellUsDetails);
            var imageIconReviewPayment = new ImageData(ImageSource.ExternalImage, ImageReviewPayment);
            var imageIconSendEmail = new ImageData(ImageSource.ExternalImage, ImageSendEmail);
            var imageIconMakePayment = new ImageData(ImageSource.ExternalImage, ImageMakeThePayment);
           
            // A section key of 0 identifies the only section returned.
            return new ElementSectionViewModel
            {
                SectionKey = 0,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        // The order here is the order on screen: the intro, then stage one to
                        // four, each heading directly above its icon text. Changing a stage means
                        // changing its title, description and icon together.
                        Elements = new List<ElementViewModel>
                        {
                            new ElementTextViewModel(_resources.MakePaymentIntro, ElementTextStyle.Body,
                                new ElementMargins(ElementMargin.Normal, ElementMargin.Large,
                                    ElementMargin.Normal, ElementMargin.Large)),
                            new ElementTextViewModel(_resources.StageOneTitle, ElementTextStyle.Heading1,
                                new ElementMargins(ElementMargin.Double, ElementMargin.None,
                                    ElementMargin.Normal, ElementMargin.None)),
                            new ElementImageTextViewModel(imageIconTellUs, _resources.StageOneDescription, ElementTextStyle.Body, null, new ElementMargins(ElementMargin.Normal, ElementMargin.Small, ElementMargin.Normal, ElementMargin.Large)),
                            new ElementTextViewModel(_resources.StageTwoTitle, ElementTextStyle.Heading1,
                                new ElementMargins(ElementMargin.Double, ElementMargin.None,
                                    ElementMargin.Normal, ElementMargin.None)),
                            new ElementImageTextViewModel(imageIconReviewPayment, _resources.StageTwoDescription,
                                ElementTextStyle.Body, null, new ElementMargins(ElementMargin.Normal,
                                    ElementMargin.Small, ElementMargin.Normal, ElementMargin.Large)),
                            new ElementTextViewModel(_resources.StageThreeTitle, ElementTextStyle.Heading1,
                                new ElementMargins(ElementMargin.Double, ElementMargin.None,
                                    ElementMargin.Normal, ElementMargin.None)),
                            new ElementImageTextViewModel(imageIconSendEmail, _resources.StageThreeDescription,
                                ElementTextStyle.Body, null, new ElementMargins(ElementMargin.Normal,
                                    ElementMargin.Small, ElementMargin.Normal, ElementMargin.Large)),
                            new ElementTextViewModel(_resources.StageFourTitle, ElementTextStyle.Heading1,
                                new ElementMargins(ElementMargin.Double, ElementMargin.None,
                                    ElementMargin.Normal, ElementMargin.None)),
                            new ElementImageTextViewModel(imageIconMakePayment, _resources.StageFourDescription,
                                ElementTextStyle.Body, null, new ElementMargins(ElementMargin.Normal,
                                    ElementMargin.Small, ElementMargin.Normal, ElementMargin.Large))
                        }
                    }
                }
            };
        }
    }
}
