/*
 * Progress levels. Success, Warning and Error alias High, Medium and Low.
 */
namespace Bellalin.Mobile.Presentation.Elements
{
    public enum ProgressStatus
    {
        Unknown,
        High,
        Medium,
        Low,
        Success = High,
        Warning = Medium,
        Error = Low
    }
}
