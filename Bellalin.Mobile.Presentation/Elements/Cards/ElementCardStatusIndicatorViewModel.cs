/*
 * A card element holding a single CardStatus, set once by the constructor.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements.Cards
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementCardStatusIndicatorViewModel : ElementViewModel
    {
        public CardStatus Status { get; }

        public ElementCardStatusIndicatorViewModel(CardStatus status)
        {
            Status = status;
        }
    }
}
