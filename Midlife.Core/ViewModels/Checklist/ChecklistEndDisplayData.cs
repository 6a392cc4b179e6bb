/*
 * Holds the page title, analytics tag, text, image and two string and command pairs for the
 * checklist end page; ChecklistEndViewModel receives it whole from a mapper and exposes it for
 * binding.
 */
using System;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Midlife.Core.ViewModels.Checklist
{
    public sealed class ChecklistEndDisplayData
    {
        public string PageTitle { get; set; }

        public string PageTag { get; set; }

        public string Title { get; set; }

        public string Body { get; set; }

        public ImageData Image { get; set; }

        public Tuple<string, IAsyncCommand> OnwardJourneyCommand { get; set; }

        public Tuple<string, IAsyncCommand> FinishCommand { get; set; }
    }
}
