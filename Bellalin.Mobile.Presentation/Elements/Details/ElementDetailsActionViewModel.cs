/*
 * Extends ElementActionViewModel with a DetailsActionStyleType; every other argument, including
 * the string-typed command and optional margins, goes straight to the base constructor.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Elements.Details
{
  [ExcludeFromCodeCoverage]
  public sealed class ElementDetailsActionViewModel : ElementActionViewModel
  {
    /// <summary>
    /// With only a command and text, the text style is BodyRegularStandard and the detail style is
    /// Details.
    /// </summary>
    public ElementDetailsActionViewModel(IAsyncCommand<string> command, string text, string prependedText = null,
      ElementTextStyle textStyle = ElementTextStyle.BodyRegularStandard,
      DetailsActionStyleType detailStyleType = DetailsActionStyleType.Details,
      ElementMargins? elementMargins = null) : base(command, text, prependedText,
      textStyle,
      elementMargins)
    {
      DetailStyleType = detailStyleType;
    }

    public DetailsActionStyleType DetailStyleType { get; }
  }
}
