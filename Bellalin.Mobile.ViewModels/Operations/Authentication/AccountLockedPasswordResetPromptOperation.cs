/*
 * Builds the element layout for a prompt shown when an account is locked: an image, a title and
 * body text in one section, and a single reset-password button in a second section. The
 * constructor takes a resources object that supplies all three visible strings.
 * CreateElementSections takes a model that carries the command the button runs. Each call builds
 * new section, collection and element objects and reads the resource text again; nothing is cached
 * between calls.
 */
namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Bellalin.Mobile.Application.Support.Async.Command;
    using Bellalin.Mobile.Presentation.Details.ViewModels;
    using Bellalin.Mobile.Presentation.Elements;
    using Bellalin.Mobile.ViewModels.Operations.Elements;
    using Bellalin.Mobile.ViewModels.Resources.Authentication;

    public class AccountLockedPasswordResetPromptOperation : BaseViewModelOperation, IElementSectionViewModelOperation<AccountLockedPasswordResetPromptOperationModel>
    {
        /// <summary>
        /// Passed as the button's dataContext, so the button carries this fixed string rather than
        /// its display text.
        /// </summary>
        private const string ButtonResetPasswordIdentifier = "ButtonResetPassword";
        /// <summary>
        /// Name of the platform image asset shown above the header.
        /// </summary>
        private const string ImageName = "icon_account_locked_error";

        /// <summary>
        /// Source of the header, body and button text, read each time the sections are built.
        /// </summary>
        private readonly IAccountLockedPasswordResetPromptResources _resources;

        public AccountLockedPasswordResetPromptOperation(IAccountLockedPasswordResetPromptResources resources)
        {
            _resources = resources;
        }

        /// <summary>
        /// context must not be null, because its ResetPasswordCommand is read directly; a null
        /// command is handed to the button unchanged.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(AccountLockedPasswordResetPromptOperationModel context) => new List<ElementSectionViewModel>()
        {
            new ElementSectionViewModel()
            {
                // Key 0 holds the informational content and key 1 holds only the action, so a view
                // can tell the two apart by key.
                SectionKey = 0,
                ElementCollections = new List<ElementCollectionViewModel>()
                {
                    new ElementCollectionViewModel()
                    {
                        // List order is display order: image first, then header, then body.
                        Elements = new List<ElementViewModel>()
                        {
                            CreateImage(),
                            CreateHeader(),
                            CreateBody()
                        }
                    }
                }
            },
            new ElementSectionViewModel()
            {
                SectionKey = 1,
                ElementCollections = new List<ElementCollectionViewModel>()
                {
                    new ElementCollectionViewModel()
                    {
                        Elements = new List<ElementViewModel>()
                        {
                            CreateResetPasswordButton(context.ResetPasswordCommand)
                        }
                    }
                }
            }
        };

        /// <summary>
        /// Static because it uses only constants; the Medium image size is one step smaller than
        /// the Large used on the update-required screen.
        /// </summary>
        private static ElementViewModel CreateImage() =>
            new ElementImageViewModel
            (
                image: new ImageData(ImageSource.Platform, ImageName),
                size: ImageSize.Medium,
                elementMargins: new ElementMargins
                (
                    left: ElementMargin.Large,
                    top: ElementMargin.Medium,
                    right: ElementMargin.Large,
                    bottom: ElementMargin.None
                )
            );

        /// <summary>
        /// Has no bottom margin, so the gap to the body comes entirely from the body's own top
        /// margin.
        /// </summary>
        private ElementViewModel CreateHeader() =>
            new ElementTextViewModel
            (
                text: _resources.HeaderText,
                style: ElementTextStyle.TitleLarge,
                elementMargins: new ElementMargins
                (
                    left: ElementMargin.Large,
                    top: ElementMargin.Medium,
                    right: ElementMargin.Large,
                    bottom: ElementMargin.None
                ),
                alignment: Alignment.Center
            );

        /// <summary>
        /// A Large top margin puts the body further from the header than the header is from the
        /// image, which uses Medium.
        /// </summary>
        private ElementViewModel CreateBody() =>
            new ElementTextViewModel
            (
                text: _resources.BodyText,
                style: ElementTextStyle.BodyText,
                elementMargins: new ElementMargins
                (
                    left: ElementMargin.Large,
                    top: ElementMargin.Large,
                    right: ElementMargin.Large,
                    bottom: ElementMargin.None
                ),
                alignment: Alignment.Center
            );

        /// <summary>
        /// Adds no space above itself and only a Small margin below; the text is taken from
        /// resources while the identifier stays constant.
        /// </summary>
        private ElementViewModel CreateResetPasswordButton(IAsyncCommand<string> command) =>
            new ElementActionViewModel
            (
                command: command,
                styleType: CallToActionStyleType.Action,
                text: _resources.ButtonText,
                elementMargins: new ElementMargins
                (
                    left: ElementMargin.Large,
                    top: ElementMargin.None,
                    right: ElementMargin.Large,
                    bottom: ElementMargin.Small
                ),
                dataContext: ButtonResetPasswordIdentifier
            );
    }

    /// <summary>
    /// Excluded from code coverage; it only carries the command that CreateElementSections passes
    /// to the button.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AccountLockedPasswordResetPromptOperationModel
    {
        public IAsyncCommand<string> ResetPasswordCommand { get; set; }
    }
}
