/*
 * Card status markers with no aliases. Unknown is zero and so the value of an unset field.
 */
namespace Bellalin.Mobile.Presentation.Elements.Cards
{
    public enum CardStatus
    {
        Unknown,
        Active,
        Expired,
        Locked,
        New,
        None,
        IncompleteTask,
        IncompleteTaskChevron,
        Urgent,
        OldVersion,
        Add,
        Available,
        Green,
        Info,
        Neutral,
        Ok,
        StatusDefault,
        Verify
    }
}
