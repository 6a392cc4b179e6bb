/*
 * Holds a library card's title, description, link string, card and navigation images, and its
 * async command, all set once and exposed read-only.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Elements {
  [ExcludeFromCodeCoverage]
  public sealed class ElementWellbeingLibraryCardViewModel : ElementViewModel {
    public ElementWellbeingLibraryCardViewModel(string title, string description, string link, ImageData cardIcon, ImageData navigationIcon,
      IAsyncCommand command) {
      Title = title;
      Description = description;
      Link = link;
      CardIcon = cardIcon;
      NavigationIcon = navigationIcon;
      Command = command;
    }

    public string Title { get; }
    public string Description { get; }
    public string Link { get; }
    public ImageData CardIcon { get; }
    public ImageData NavigationIcon { get; }
    public IAsyncCommand Command { get; }
  }
}
