/*
 * Builds the regular-payments screen content: one section holding a title followed by two body
 * paragraphs, all text taken from the injected resources. It reads no data, so every call of
 * CreateElementSections returns a fresh copy of the same layout.
 */
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Attributes;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using System.Collections.Generic;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    [ExcludeFromIntegrationCoverage]
    public class MakePaymentsRegularPaymentOperation : BaseViewModelOperation, IElementSectionViewModelOperation
    {
        private readonly IMakePaymentsRegularPaymentResources _resources;

        public MakePaymentsRegularPaymentOperation(IMakePaymentsRegularPaymentResources resources)
        {
            _resources = resources;
        }

        /// <summary>
        /// Returns a new list on each call, holding a single section at key 0.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections()
        {
            return new List<ElementSectionViewModel>
            {
                CreatePaymentsRegularSectionOne()
            };
        }

        private ElementSectionViewModel CreatePaymentsRegularSectionOne()
        {
            // Shared medium top and bottom spacing, used only by the second paragraph; the title
            // and first paragraph set their own margins.
            var paragraphMargin = new ElementMargins(ElementMargin.Small, ElementMargin.Medium, ElementMargin.Small, ElementMargin.Medium);

            return new ElementSectionViewModel
            {
                SectionKey = 0,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        // The title has a large top gap and a tight bottom gap, and the first
                        // paragraph has a tight top gap, so the title sits close to the text below
                        // it.
                        Elements = new List<ElementViewModel>
                        {
                            new ElementTextViewModel(
                                text: _resources.RegularPaymentsTitle,
                                style: ElementTextStyle.HighlightPositive,
                                elementMargins: new ElementMargins(ElementMargin.Small, ElementMargin.Large, ElementMargin.Small, ElementMargin.XSmall)),

                            new ElementTextViewModel(
                                text: _resources.RegularPaymentsParagraph1,
                                style: ElementTextStyle.Body,
                                elementMargins: new ElementMargins(ElementMargin.Small, ElementMargin.XSmall, ElementMargin.Small, ElementMargin.Medium)),

                            new ElementTextViewModel(
                                text: _resources.RegularPaymentsParagraph2,
                                style: ElementTextStyle.Body,
                                elementMargins: paragraphMargin),
                        }
                    }
                }
            };
        }
    }
}
