/*
 * Builds the element layout for a screen telling the user the app must be updated: a large image,
 * a title and body text in one section, and a single update button in a second section. Visible
 * text comes from the resources object given to the constructor. The button command comes from the
 * model passed to CreateElementSections. Each call builds new view models and reads the resource
 * text again. The structure matches the account-locked prompt; only the image, sizes, margins,
 * texts and identifier differ.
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

    public class AppUpdateRequiredOperation : BaseViewModelOperation, IElementSectionViewModelOperation<AppUpdateRequiredOperationModel>
    {
        /// <summary>
        /// Passed as the button's dataContext, so the button carries this fixed string rather than
        /// its display text.
        /// </summary>
        private const string ButtonUpdateNowIdentifier = "ButtonUpdateNow";
        /// <summary>
        /// Name of the platform image asset shown at the top of the first section.
        /// </summary>
        private const string ImageName = "icon_app_update_required";

        /// <summary>
        /// Supplies the header, body and button strings; it is read on every build, not copied.
        /// </summary>
        private readonly IAppUpdateRequiredResources _resources;

        public AppUpdateRequiredOperation(IAppUpdateRequiredResources resources)
        {
            _resources = resources;
        }

        /// <summary>
        /// context must not be null, because UpdateNowCommand is read from it directly; whatever
        /// command it holds, including null, goes to the button unchanged.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(AppUpdateRequiredOperationModel context) => new List<ElementSectionViewModel>()
        {
            new ElementSectionViewModel()
            {
                // Section 0 holds image, header and body in that display order, and section 1
                // holds only the button.
                SectionKey = 0,
                ElementCollections = new List<ElementCollectionViewModel>()
                {
                    new ElementCollectionViewModel()
                    {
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
                            CreateAppUpdateButton(context.UpdateNowCommand)
                        }
                    }
                }
            }
        };

        /// <summary>
        /// Static because it uses only constants; Large size makes this image bigger than the
        /// Medium one on the account-locked prompt.
        /// </summary>
        private static ElementViewModel CreateImage() =>
            new ElementImageViewModel
            (
                image: new ImageData(ImageSource.Platform, ImageName),
                size: ImageSize.Large,
                elementMargins: new ElementMargins
                (
                    left: ElementMargin.Large,
                    top: ElementMargin.Medium,
                    right: ElementMargin.Large,
                    bottom: ElementMargin.None
                )
            );

        /// <summary>
        /// Small top margin keeps the title close to the image; no bottom margin, so spacing below
        /// depends on the body.
        /// </summary>
        private ElementViewModel CreateHeader() =>
            new ElementTextViewModel
            (
                text: _resources.HeaderText,
                style: ElementTextStyle.TitleLarge,
                elementMargins: new ElementMargins
                (
                    left: ElementMargin.Large,
                    top: ElementMargin.Small,
                    right: ElementMargin.Large,
                    bottom: ElementMargin.None
                ),
                alignment: Alignment.Center
            );

        /// <summary>
        /// Medium side margins make the body wider than the header, which uses Large side margins.
        /// </summary>
        private ElementViewModel CreateBody() =>
            new ElementTextViewModel
            (
                text: _resources.BodyText,
                style: ElementTextStyle.BodyText,
                elementMargins: new ElementMargins
                (
                    left: ElementMargin.Medium,
                    top: ElementMargin.Small,
                    right: ElementMargin.Medium,
                    bottom: ElementMargin.None
                ),
                alignment: Alignment.Center
            );

        /// <summary>
        /// Medium margins above and below give the button more space than the account-locked
        /// button, which has none above and Small below.
        /// </summary>
        private ElementViewModel CreateAppUpdateButton(IAsyncCommand<string> command) =>
            new ElementActionViewModel
            (
                command: command,
                styleType: CallToActionStyleType.Action,
                text: _resources.ButtonText,
                elementMargins: new ElementMargins
                (
                    left: ElementMargin.Large,
                    top: ElementMargin.Medium,
                    right: ElementMargin.Large,
                    bottom: ElementMargin.Medium
                ),
                dataContext: ButtonUpdateNowIdentifier
            );
    }

    public class AppUpdateRequiredOperationModel
    {
        /// <summary>
        /// Only this property is excluded from code coverage, not the class as a whole.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public IAsyncCommand<string> UpdateNowCommand { get; set; }
    }
}
