/*
 * Defines four large tile models, and every property declared here is read-only except
 * AdditionalInfo on ElementLargeActionViewModel. The selector tile pairs a background image and a
 * logo image with a command. The plain tile has two constructors, one taking an IAsyncCommand and
 * one an IAsyncCommand<string>, and each leaves the other command property null. The animation
 * tile needs a NonMvvmCrossAutoResettingAsyncCommand and a data context, and the image tile takes
 * an optional string command and a style.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementLargeActionSelectorViewModel : ElementViewModel
    {
        public string Title { get; }
        public string Description { get; }
        public ImageData BackgroundImageData { get; }
        public ImageData LogoImageData { get; }
        public ElementMargins? ElementMargins { get; }
        public IAsyncCommand Command { get; }

        /// <summary>
        /// dataContext is optional here and is stored in the inherited DataContext.
        /// </summary>
        public ElementLargeActionSelectorViewModel(
            string title,
            string description,
            ImageData backgroundImageData,
            ImageData logoImageData,
            IAsyncCommand command,
            ElementMargins? elementMargins = null,
            string dataContext = null)
        {
            Title = title;
            Description = description;
            BackgroundImageData = backgroundImageData;
            LogoImageData = logoImageData;
            Command = command;
            ElementMargins = elementMargins;
            DataContext = dataContext;
        }
    }

    [ExcludeFromCodeCoverage]
    public sealed class ElementLargeActionViewModel : ElementViewModel
    {
        public string Title { get; }
        public string Detail { get; }
        public ImageData ImageData { get; }
        public IAsyncCommand Command { get; }
        /// <summary>
        /// ShowIcon defaults to true in both constructors.
        /// </summary>
        public bool ShowIcon { get; }
        public IAsyncCommand<string> ResettingAsyncCommand { get; }
        /// <summary>
        /// The only property of this class that can be set after construction, so AdditionalInfo
        /// can be filled in later.
        /// </summary>
        public string AdditionalInfo { get; set; }
        public ElementMargins? ElementMargins { get; }
        public ElementLargeActionStyle Style { get; }
        public bool IsTextStyleBold { get; }

        /// <summary>
        /// Sets Command and IsTextStyleBold and leaves ResettingAsyncCommand null; because command
        /// has no default, a call with only title, detail and image cannot bind here.
        /// </summary>
        public ElementLargeActionViewModel(
            string title,
            string detail,
            ImageData imageData,
            IAsyncCommand command,
            ElementMargins? elementMargins = null,
            string additionalInfo = null,
            ElementLargeActionStyle style = ElementLargeActionStyle.Default,
            bool showIcon = true,
            bool isTextStyleBold = false)
        {
            IsTextStyleBold = isTextStyleBold;
            Title = title;
            Detail = detail;
            ImageData = imageData;
            AdditionalInfo = additionalInfo;
            ElementMargins = elementMargins;
            Command = command;
            ShowIcon = showIcon;
            Style = style;
        }

        /// <summary>
        /// A call with only title, detail and image binds here, since the other constructor
        /// requires a command; Command stays null and IsTextStyleBold stays false.
        /// </summary>
        public ElementLargeActionViewModel(
            string title,
            string detail,
            ImageData imageData,
            IAsyncCommand<string> resettingAsyncCommand = null,
            ElementMargins? elementMargins = null,
            string additionalInfo = null,
            ElementLargeActionStyle style = ElementLargeActionStyle.Default,
            bool showIcon = true)
        {
            Title = title;
            Detail = detail;
            ImageData = imageData;
            AdditionalInfo = additionalInfo;
            ElementMargins = elementMargins;
            ResettingAsyncCommand = resettingAsyncCommand;
            ShowIcon = showIcon;
            Style = style;
        }
    }

    [ExcludeFromCodeCoverage]
    public class ElementLargeActionWithAnimationViewModel : ElementViewModel
    {
        public string Title { get; }
        public string Detail { get; }
        public ElementAnimationViewModel AnimationViewModel { get; }
        /// <summary>
        /// Typed as the concrete command class rather than an interface, unlike the other tiles.
        /// </summary>
        public NonMvvmCrossAutoResettingAsyncCommand Command { get; }

        /// <summary>
        /// Every argument is required, including dataContext, which is optional on the selector
        /// tile.
        /// </summary>
        public ElementLargeActionWithAnimationViewModel(string title, string detail, ElementAnimationViewModel animationViewModel, NonMvvmCrossAutoResettingAsyncCommand command,
            string dataContext)
        {
            Title = title;
            Detail = detail;
            AnimationViewModel = animationViewModel;
            Command = command;
            DataContext = dataContext;
        }
    }

    [ExcludeFromCodeCoverage]
    public sealed class ElementLargeActionWithImageViewModel : ElementViewModel
    {
        public string Title { get; }
        public string Detail { get; }
        public ImageData ImageData { get; }
        public IAsyncCommand<string> ResettingAsyncCommand { get; }
        public ElementLargeActionWithImageStyle Style { get; }
        public ElementMargins? ElementMargins { get; }
        /// <summary>
        /// Style defaults to Default and the command to null, so the tile has no command unless one
        /// is passed.
        /// </summary>
        public ElementLargeActionWithImageViewModel(
            string title,
            string detail,
            ImageData imageData,
            IAsyncCommand<string> resettingAsyncCommand = null,
            ElementLargeActionWithImageStyle style = ElementLargeActionWithImageStyle.Default,
            ElementMargins? elementMargins = null)
        {
            Title = title;
            Detail = detail;
            ImageData = imageData;
            ResettingAsyncCommand = resettingAsyncCommand;
            Style = style;
            ElementMargins = elementMargins;
        }
    }
}
