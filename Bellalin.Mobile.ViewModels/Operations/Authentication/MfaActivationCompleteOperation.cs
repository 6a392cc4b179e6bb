/*
 * Builds a two-section confirmation screen from a MfaActivationCompleteOperationModel: the first
 * section shows a local image, a centred header and centred body text, and the second holds a
 * single continue button bound to the model's onward navigation command. The operation keeps no
 * state; every builder is static and reads only the model passed in, so calling
 * CreateElementSections again simply produces fresh elements.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    /// <summary>
    /// Plain data carrier whose properties are read when CreateElementSections runs.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class MfaActivationCompleteOperationModel
    {
        public string PrimaryButtonText { get; set; }
        public string HeadingText { get; set; }
        public string BodyText { get; set; }
        public string ImageName { get; set; }
        public IAsyncCommand<string> HandleOnwardNavigationCommand { get; set; }
    }

    public class MfaActivationCompleteOperation : BaseViewModelOperation, IElementSectionViewModelOperation<MfaActivationCompleteOperationModel>
    {
        /// <summary>
        /// Data context tag on the continue button so it can be identified.
        /// </summary>
        private const string ButtonContinueIdentifier = "ButtonContinue";

        /// <summary>
        /// Section keys 0 and 1 are fixed inside the two builders, and the list order matches them.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(MfaActivationCompleteOperationModel context) => new List<ElementSectionViewModel>
        {
            SectionOne(context),

            SectionTwo(context)
        };

        /// <summary>
        /// Image, header and body appear in that order within one collection.
        /// </summary>
        private static ElementSectionViewModel SectionOne(MfaActivationCompleteOperationModel context) => new ElementSectionViewModel
        {
            SectionKey = 0,
            ElementCollections = new List<ElementCollectionViewModel>
            {
                new ElementCollectionViewModel
                {
                    Elements = new List<ElementViewModel>
                    {
                        CreateImage(context.ImageName), CreateHeader(context.HeadingText), CreateBody(context.BodyText)
                    }
                }
            }
        };

        private static ElementSectionViewModel SectionTwo(MfaActivationCompleteOperationModel context) => new ElementSectionViewModel
        {
            SectionKey = 1,
            ElementCollections =
            new List<ElementCollectionViewModel>
            {
                new ElementCollectionViewModel
                {
                    Elements = new List<ElementViewModel>
                    {
                        CreateContinueButton(context.PrimaryButtonText, context.HandleOnwardNavigationCommand)
                    }
                }
            }
        };

        private static ElementViewModel CreateHeader(string text) => new ElementTextViewModel(
            text: text,
            style: ElementTextStyle.Header5,
            elementMargins: new ElementMargins(left: ElementMargin.Huge, top: ElementMargin.Medium, right: ElementMargin.Huge, bottom: ElementMargin.None),
            alignment: Alignment.Center
        );

        private static ElementViewModel CreateBody(string text) => new ElementTextViewModel(
            text: text,
            style: ElementTextStyle.BodyText,
            elementMargins: new ElementMargins(left: ElementMargin.Huge, top: ElementMargin.Huge, right: ElementMargin.Huge, bottom: ElementMargin.None),
            alignment: Alignment.Center
        );

        /// <summary>
        /// The image name is looked up as a local image and shown at large size.
        /// </summary>
        private static ElementViewModel CreateImage(string imageName) => new ElementImageViewModel(
            image: new ImageData(ImageSource.Local, imageName),
            size: ImageSize.Large,
            elementMargins: new ElementMargins(left: ElementMargin.Huge, top: ElementMargin.Medium, right: ElementMargin.Huge, bottom: ElementMargin.None)
            );

        /// <summary>
        /// The button's text and command come straight from the model; a null command is passed on
        /// unchanged.
        /// </summary>
        private static ElementViewModel CreateContinueButton(string text, IAsyncCommand<string> command) => new ElementActionViewModel(
            command: command,
            styleType: CallToActionStyleType.None,
            text: text,
            elementMargins: new ElementMargins(left: ElementMargin.Huge, top: ElementMargin.None, right: ElementMargin.Huge, bottom: ElementMargin.Small),
            dataContext: ButtonContinueIdentifier);
    }
}
