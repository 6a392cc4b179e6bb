/*
 * Builds a screen that explains a security feature and offers two choices: turn it on now or set
 * it up later. CreateElementSections returns two sections. The first holds two heading-and-body
 * text pairs and an embedded image. The second holds the two buttons. The buttons run the commands
 * supplied in the MfaActivationPromptOperationModel, and the only state the class keeps is the
 * injected resource strings.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class MfaActivationPromptOperation : BaseViewModelOperation, IElementSectionViewModelOperation<MfaActivationPromptOperationModel>
    {
        /// <summary>
        /// Used together with ImageSource.Embedded in CreateImage as the key of the image shown
        /// under the text.
        /// </summary>
        private const string ImageName = "mfa_activation_prompt";

        /// <summary>
        /// These strings are passed as each button's dataContext, so the two actions can be told
        /// apart even though both take a string argument.
        /// </summary>
        private const string ButtonEnableIdentifier = "ButtonEnable";
        private const string ButtonSkipIdentifier = "ButtonSkip";

        /// <summary>
        /// Supplies every piece of visible text, including the headings, bodies and both button
        /// labels.
        /// </summary>
        private readonly IMfaResources _mfaResources;

        public MfaActivationPromptOperation(IMfaResources mfaResources)
        {
            _mfaResources = mfaResources;
        }

        /// <summary>
        /// The context must not be null, since its command properties are read directly. The
        /// commands themselves are passed through unchecked, so a null command reaches the button
        /// unchanged.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(MfaActivationPromptOperationModel context)
        {
            return new List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    // Key 0 holds the explanatory content. Key 1 holds the actions, so the buttons
                    // sit in their own section after the text and image.
                    SectionKey = 0,
                    ElementCollections = new List<ElementCollectionViewModel>
                    {
                        new ElementCollectionViewModel
                        {
                            Elements = new List<ElementViewModel>
                            {
                                CreateWhatIsThisHeader(),
                                CreateWhatIsThisBody(),
                                CreateWedOnlyAskYouToDoThisHeader(),
                                CreateWedOnlyAskYouToDoThisBody(),
                                CreateImage()
                            }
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
                            Elements = new List<ElementViewModel>
                            {
                                CreateEnableButton(context.EnableMfaCommand),
                                CreateSkipButton(context.SkipCommand)
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// The two headings use the Subhead style and share the same margins. The two bodies use
        /// Body with their own margins, so each heading and body pair reads as a unit.
        /// </summary>
        private ElementViewModel CreateWhatIsThisHeader()
        {
            return new ElementTextViewModel(
                _mfaResources.WhatIsMfaHeader,
                ElementTextStyle.Subhead,
                new ElementMargins(3, 4, 3, 0));
        }

        private ElementViewModel CreateWhatIsThisBody()
        {
            return new ElementTextViewModel(
                _mfaResources.WhatIsMfaBody,
                ElementTextStyle.Body,
                new ElementMargins(3, 2, 3, 0));
        }

        private ElementViewModel CreateWedOnlyAskYouToDoThisHeader()
        {
            return new ElementTextViewModel(
                _mfaResources.WhyMfaHeader,
                ElementTextStyle.Subhead,
                new ElementMargins(3, 4, 3, 0));
        }

        private ElementViewModel CreateWedOnlyAskYouToDoThisBody()
        {
            return new ElementTextViewModel(
                _mfaResources.WhyMfaBody,
                ElementTextStyle.Body,
                new ElementMargins(3, 2, 3, 0));
        }

        /// <summary>
        /// The method is static because it depends only on the ImageName constant and fixed size
        /// and margin values.
        /// </summary>
        private static ElementViewModel CreateImage()
        {
            return new ElementImageViewModel(
                new ImageData(ImageSource.Embedded, ImageName),
                ImageSize.Large,
                new ElementMargins(3, 0, 3, 3)
            );
        }

        /// <summary>
        /// The enable action gets the Primary style and takes its label from the Title resource.
        /// The skip action below uses the Quaternary style and the SetupLater text, which keeps the
        /// two choices visually distinct.
        /// </summary>
        private ElementViewModel CreateEnableButton(IAsyncCommand<string> command)
        {
            return new ElementActionViewModel(
                command,
                CallToActionStyleType.Primary,
                _mfaResources.Title,
                textStyle: ElementTextStyle.Body,
                elementMargins: new ElementMargins(3, 0, 3, 2),
                dataContext: ButtonEnableIdentifier
            );
        }

        private ElementViewModel CreateSkipButton(IAsyncCommand<string> command)
        {
            return new ElementActionViewModel(
                command,
                CallToActionStyleType.Quaternary,
                _mfaResources.SetupLater,
                textStyle: ElementTextStyle.Body,
                elementMargins: new ElementMargins(3, 0, 3, 4),
                dataContext: ButtonSkipIdentifier
            );
        }
    }

    /// <summary>
    /// Carries the two commands from the caller into CreateElementSections and holds no other data.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class MfaActivationPromptOperationModel
    {
        public IAsyncCommand<string> EnableMfaCommand { get; set; }
        public IAsyncCommand<string> SkipCommand { get; set; }
    }
}
