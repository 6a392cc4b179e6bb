/*
 * A status message: a title, a body and a substring of the body to emphasize.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Details.ViewModels.Status
{
    [ExcludeFromCodeCoverage]
    public sealed class StatusMessage
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public string MessageEmphasizedSubstring { get; set; }
    }
}
