/*
 * Distinguishes kinds of high priority display data; an unset value defaults to MyDrive, the zero
 * member.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.HighPriorityPropositions
{
    public enum HighPriorityDisplayDataType
    {
        MyDrive,
        Snapshot
    }
}
