/*
 * Builds the element sections for a screen about a pension's future from injected text resources
 * and a caller-supplied command. CreateElementSections is the only public entry point and runs the
 * two private builders in order. Section 0 holds the header, the description and four unticked
 * factor rows. Section 1 holds one primary button bound to the command. Apart from the resources
 * reference, no state is kept, and each call constructs new section, collection and element
 * objects.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Attributes;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    /// <summary>
    /// Builds the screen explaining what affects a pension's future, followed by a call-to-action
    /// button.
    /// </summary>
    [ExcludeFromIntegrationCoverage]
    public class FutureOfYourPensionOperation : BaseViewModelOperation, IElementSectionViewModelOperation<IAsyncCommand<string>>
    {
        /// <summary>
        /// The only field, set once by the constructor. It supplies every visible string on the
        /// screen, including the button label.
        /// </summary>
        private readonly IFutureOfYourPensionResources _resources;

        /// <summary>
        /// The constructor does no null check, so a null resources object only fails later, with a
        /// NullReferenceException, when CreateElementSections reads its first text property.
        /// </summary>
        public FutureOfYourPensionOperation(IFutureOfYourPensionResources resources)
        {
            _resources = resources;
        }

        /// <summary>
        /// The command is handed straight to the button in section two. Sections are returned in
        /// key order 0, 1.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(IAsyncCommand<string> command) =>
            new List<ElementSectionViewModel>
            {
                CreateSectionOne(),
                CreateSectionTwo(command)
            };

        /// <summary>
        /// Takes no arguments, so section 0 depends only on the resources. The margins object is
        /// created once per call and the same instance is passed to all four confirmable rows.
        /// </summary>
        private ElementSectionViewModel CreateSectionOne()
        {
            // Shared by the four confirmable rows so they keep identical spacing.
            var confirmableTextElementMargins = new ElementMargins(ElementMargin.Medium, ElementMargin.Small, ElementMargin.Medium, ElementMargin.Small);
            // SectionKey 0 has to stay consistent with this section's first place in the list
            // built by CreateElementSections. The header uses the larger Bodylrg style, while the
            // description and the factor rows share Body2.
            return new ElementSectionViewModel
            {
                SectionKey = 0,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        // Header, description, then four factors shown as Undetermined, so they
                        // appear as unticked points rather than confirmed ones.
                        Elements = new List<ElementViewModel>
                        {
                            new ElementTextViewModel(_resources.HeaderText, ElementTextStyle.Bodylrg, new ElementMargins(ElementMargin.Medium, ElementMargin.Large, ElementMargin.Medium, ElementMargin.ExtraSmall)),
                            new ElementTextViewModel(_resources.DescriptionText, ElementTextStyle.Body2, new ElementMargins(ElementMargin.Medium, ElementMargin.ExtraSmall, ElementMargin.Medium, ElementMargin.Small)),
                            new ElementConfirmableTextViewModel(_resources.ChangingTheAgeText,
                                confirmationStatus: ConfirmationStatus.Undetermined, style: ElementTextStyle.Body2,
                                elementMargins: confirmableTextElementMargins),
                            new ElementConfirmableTextViewModel(_resources.ContributingMoreOrLessText,
                                confirmationStatus: ConfirmationStatus.Undetermined, style: ElementTextStyle.Body2,
                                elementMargins: confirmableTextElementMargins),
                            new ElementConfirmableTextViewModel(_resources.MakingOneOffPaymentsText,
                                confirmationStatus: ConfirmationStatus.Undetermined, style: ElementTextStyle.Body2,
                                elementMargins: confirmableTextElementMargins),
                            new ElementConfirmableTextViewModel(_resources.ChangingTheFundsText,
                                confirmationStatus: ConfirmationStatus.Undetermined, style: ElementTextStyle.Body2,
                                elementMargins: confirmableTextElementMargins)
                        }
                    }
                }
            };
        }

        /// <summary>
        /// The command is passed to the button unchanged, with no null check, so whatever the
        /// caller supplies becomes the button's action. The label comes from ButtonText, and the
        /// Primary1 style marks it as the main call to action.
        /// </summary>
        private ElementSectionViewModel CreateSectionTwo(IAsyncCommand<string> command) =>
            new ElementSectionViewModel
            {
                SectionKey = 1,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        // The margins match those of the guidance-call button so both screens end
                        // with the same spacing.
                        Elements = new List<ElementViewModel>
                        {
                            new ElementActionViewModel(command, CallToActionStyleType.Primary1, _resources.ButtonText,
                                textStyle: ElementTextStyle.Bodylrg,
                                elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.None, ElementMargin.Medium, ElementMargin.ExtraLarge))
                        }
                    }
                }
            };
    }
}
