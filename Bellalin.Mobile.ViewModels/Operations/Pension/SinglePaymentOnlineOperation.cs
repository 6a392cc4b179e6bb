/*
 * Builds a fixed single-payment screen as one section: a large title followed by a paragraph, both
 * taken from the injected resources, with no input model and no commands.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Attributes;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    /// <summary>
    /// Takes no context, so every call to CreateElementSections returns an equivalent, newly built
    /// list of sections.
    /// </summary>
    [ExcludeFromIntegrationCoverage]
    public class SinglePaymentOnlineOperation : BaseViewModelOperation,
                                                IElementSectionViewModelOperation
    {
        private readonly ISinglePaymentOnlineResources _resources;

        public SinglePaymentOnlineOperation(ISinglePaymentOnlineResources resources)
        {
            _resources = resources;
        }

        /// <summary>
        /// Returns a new list on every call and holds no state between calls.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections()
        {
            return new List<ElementSectionViewModel>
            {
                CreateSinglePaymentsSectionOne()
            };
        }

        private ElementSectionViewModel CreateSinglePaymentsSectionOne()
        {
            return new ElementSectionViewModel
            {
                SectionKey = 0,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        // Both texts use four explicit margin values. The title's second value
                        // (MediumLarge) and the paragraph's second value (Small) differ, and so do
                        // their last values (Small and Medium).
                        Elements = new List<ElementViewModel>
                        {
                            new ElementTextViewModel(
                                _resources.SinglePaymentsTitle,
                                ElementTextStyle.PrimaryTitle1,
                                new ElementMargins(ElementMargin.Large,
                                                   ElementMargin.MediumLarge,
                                                   ElementMargin.Large,
                                                   ElementMargin.Small)),
                            new ElementTextViewModel(
                                _resources.SinglePaymentsParagraph1,
                                ElementTextStyle.BodyContentPrimary,
                                new ElementMargins(ElementMargin.Large,
                                                   ElementMargin.Small,
                                                   ElementMargin.Large,
                                                   ElementMargin.Medium))
                        }
                    }
                }
            };
        }
    }
}
