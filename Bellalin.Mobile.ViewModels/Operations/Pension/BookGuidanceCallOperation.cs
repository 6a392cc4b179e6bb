/*
 * Builds the view model sections for the screen that offers a pension guidance call.
 * CreateElementSections returns two sections in a fixed order: the first holds a main text, three
 * tick lines and a hint, and the second holds a single button. All text comes from the injected
 * resources. The only input from the caller is the model's BookCallAction command, which the
 * button runs.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class BookGuidanceCallOperation : BaseViewModelOperation, IElementSectionViewModelOperation<BookGuidanceCallOperationModel>
    {
        /// <summary>
        /// Supplies every string shown in both sections, so changing the wording belongs in the
        /// resources, not here.
        /// </summary>
        private readonly IBookGuidanceCallResources _resources;

        public BookGuidanceCallOperation(IBookGuidanceCallResources resources) => _resources = resources;

        /// <summary>
        /// The list order matches the section keys, first 0 and then 1; the button section always
        /// comes after the text section.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(BookGuidanceCallOperationModel context) =>
            new List<ElementSectionViewModel>
            {
                CreateSectionOne(),
                CreateSectionTwo(context)
            };

        /// <summary>
        /// Uses only resources and no context, so its content is the same on every call.
        /// </summary>
        private ElementSectionViewModel CreateSectionOne() =>
            new ElementSectionViewModel
            {
                SectionKey = 0,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        // Each tick line is created already in the Confirmed state, so the screen
                        // shows all three as ticked without any user input.
                        Elements = new List<ElementViewModel>
                        {
                            new ElementTextViewModel(_resources.MainText, ElementTextStyle.Body2, new ElementMargins(ElementMargin.Medium, ElementMargin.ExtraLarge, ElementMargin.Medium, ElementMargin.Small)),
                            new ElementConfirmableTextViewModel(_resources.TickOneText, confirmationStatus: ConfirmationStatus.Confirmed, style: ElementTextStyle.Body2, elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.Small)),
                            new ElementConfirmableTextViewModel(_resources.TickTwoText, confirmationStatus: ConfirmationStatus.Confirmed, style: ElementTextStyle.Body2, elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.Small)),
                            new ElementConfirmableTextViewModel(_resources.TickThreeText, confirmationStatus: ConfirmationStatus.Confirmed, style: ElementTextStyle.Body2, elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.Small)),
                            new ElementTextViewModel(_resources.HintText, ElementTextStyle.Body2, new ElementMargins(ElementMargin.Medium, ElementMargin.Medium, ElementMargin.Medium, ElementMargin.Small))
                        }
                    }
                }
            };

        /// <summary>
        /// Reads context.BookCallAction directly, so a null context throws here; a null command is
        /// passed on to the action element as it is.
        /// </summary>
        private ElementSectionViewModel CreateSectionTwo(BookGuidanceCallOperationModel context) =>
            new ElementSectionViewModel
            {
                SectionKey = 1,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        // This collection has exactly one element, the Primary1 button that runs
                        // the booking command and shows ButtonText.
                        Elements = new List<ElementViewModel>
                        {
                            new ElementActionViewModel(context.BookCallAction, CallToActionStyleType.Primary1,
                                _resources.ButtonText, textStyle: ElementTextStyle.Bodylrg,
                                elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.None, ElementMargin.Medium, ElementMargin.ExtraLarge))
                        }
                    }
                }
            };
    }
}
