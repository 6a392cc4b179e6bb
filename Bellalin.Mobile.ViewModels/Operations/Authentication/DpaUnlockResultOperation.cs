/*
 * Builds the result screen for a DPA unlock photo upload from a DpaUnlockOperationModel.
 * CreateElementSections stores the model and turns its UploadStatus into a content list through
 * CreateContentSection. It returns two sections: the status text at key 0 and one contained
 * continue button at key 1. The button's command calls ContinueAction, which reads the stored
 * model when pressed and forwards to the model's own ContinueAction command. All visible strings
 * come from the injected resources.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Services.Authentication.Verification.Models;
using Bellalin.Mobile.ViewModels.Attributes;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    [ExcludeFromIntegrationCoverage]
    public class DpaUnlockResultOperation : BaseViewModelOperation, IElementSectionViewModelOperation<DpaUnlockOperationModel>
    {
        /// <summary>
        /// Source of every string shown on this screen; the class itself uses no text literals.
        /// </summary>
        private readonly IDpaUnlockResources _resources;
        /// <summary>
        /// Replaced on each CreateElementSections call, so a continue button built by an earlier
        /// call acts on the latest model, not the one it was built with.
        /// </summary>
        private DpaUnlockOperationModel _operationModel;

        /// <summary>
        /// Only stores the resources; nothing is read from them until the sections are built.
        /// </summary>
        public DpaUnlockResultOperation(IDpaUnlockResources resources)
        {
            _resources = resources;
        }

        public IList<ElementSectionViewModel> CreateElementSections(DpaUnlockOperationModel operationModel)
        {
            // Kept in a field because the continue command runs later and reads ContinueAction
            // from this model; calling it before CreateElementSections would dereference null.
            _operationModel = operationModel;

            // Top section
            var contentSection = CreateContentSection(_operationModel.UploadStatus);
            // Only the Ok status gets the Done label; StartFailed and every other status get Ok.
            var continueButtonText = _operationModel.UploadStatus == PhotoUploadStatus.Ok ? _resources.Done : _resources.Ok;

            // The section keys are the literals 0 and 1 rather than named constants, so the
            // content always sits in the first section and the button in the second.
            return new List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    SectionKey = 0,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            // Holds four text elements for Ok and two for StartFailed.
                            Elements = contentSection
                        }
                    }
                },
                new ElementSectionViewModel
                {
                    SectionKey = 1,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            // A single element whose command wraps ContinueAction, so a press
                            // reaches the model only through the stored field.
                            Elements = new List<ElementViewModel>
                            {
                                new ElementActionViewModel(
                                    new NonMvvmCrossAsyncCommand<string>(ContinueAction),
                                    CallToActionStyleType.Contained,
                                    continueButtonText,
                                    elementMargins: new ElementMargins(ElementMargin.MarginMedium, ElementMargin.MarginSmall, ElementMargin.MarginMedium, ElementMargin.MarginLarge))
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Returns null for any status other than Ok or StartFailed, so section 0 is then built
        /// with a null Elements list.
        /// </summary>
        private IList<ElementViewModel> CreateContentSection(PhotoUploadStatus status)
        {
            IList<ElementViewModel> elements = null;

            switch (status)
            {
                // Ok uses the processing texts: a header followed by three body paragraphs.
                case PhotoUploadStatus.Ok:
                    elements = CreateSuccessStateElements();
                    break;
                // StartFailed uses its own header and body pair.
                case PhotoUploadStatus.StartFailed:
                    elements = CreateStartFailedElements();
                    break;
                default:
                    break;
            }

            return elements;
        }

        /// <summary>
        /// Builds new element instances on each call; all four share the same margins and centre
        /// alignment, and only the first is styled H1.
        /// </summary>
        private IList<ElementViewModel> CreateSuccessStateElements()
        {
            return new List<ElementViewModel>
            {
                new ElementTextViewModel(_resources.ProcessingHeader, ElementTextStyle.H1, new ElementMargins(ElementMargin.MarginMedium, ElementMargin.MarginLarge, ElementMargin.MarginMedium, ElementMargin.MarginNone), Alignment.Center),
                new ElementTextViewModel(_resources.ProcessingConfirmationMessage, ElementTextStyle.BodyText, new ElementMargins(ElementMargin.MarginMedium, ElementMargin.MarginLarge, ElementMargin.MarginMedium, ElementMargin.MarginNone), Alignment.Center),
                new ElementTextViewModel(_resources.ProcessingInformation, ElementTextStyle.BodyText, new ElementMargins(ElementMargin.MarginMedium, ElementMargin.MarginLarge, ElementMargin.MarginMedium, ElementMargin.MarginNone), Alignment.Center),
                new ElementTextViewModel(_resources.ProcessingNotificationMessage, ElementTextStyle.BodyText, new ElementMargins(ElementMargin.MarginMedium, ElementMargin.MarginLarge, ElementMargin.MarginMedium, ElementMargin.MarginNone), Alignment.Center),
            };
        }

        /// <summary>
        /// Same layout as the success state, with two elements: an H1 header and one body text.
        /// </summary>
        private IList<ElementViewModel> CreateStartFailedElements()
        {
            return new List<ElementViewModel>
            {
                new ElementTextViewModel(_resources.PhotoUploadStatusStartFailedHeader, ElementTextStyle.H1, new ElementMargins(ElementMargin.MarginMedium, ElementMargin.MarginLarge, ElementMargin.MarginMedium, ElementMargin.MarginNone), Alignment.Center),
                new ElementTextViewModel(_resources.PhotoUploadStatusStartFailedBody, ElementTextStyle.BodyText, new ElementMargins(ElementMargin.MarginMedium, ElementMargin.MarginLarge, ElementMargin.MarginMedium, ElementMargin.MarginNone), Alignment.Center)
            };
        }

        /// <summary>
        /// The button's string argument is ignored and an empty string is always passed on to the
        /// model's command.
        /// </summary>
        private async Task ContinueAction(string args)
        {
            // Awaiting here keeps the button's async command running until the model's command has
            // finished.
            await _operationModel.ContinueAction.ExecuteAsync(string.Empty);
        }
    }
}
