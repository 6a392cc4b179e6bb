/*
 * Holds a progress status, a numeric progress value, title and body texts, and optional margins
 * for a progress element.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementProgressViewModel : ElementViewModel
    {
        public ProgressStatus ProgressStatus { get; }
        public float Progress { get; }
        public string Title { get; }
        public string Body { get; }
        public ElementMargins? ElementMargins { get; }

        /// <summary>
        /// Both angles are constants shared by every instance and are not passed in. EndAngle minus
        /// StartAngle is 280.
        /// </summary>
        public float StartAngle => 130;
        public float EndAngle => 410;

        public ElementProgressViewModel(ProgressStatus progressStatus, float progress, string title, string body, ElementMargins? elementMargins = null) 
        {
            ProgressStatus = progressStatus;
            Progress = progress;
            Title = title;
            Body = body;
            ElementMargins = elementMargins;
        }
    }
}
