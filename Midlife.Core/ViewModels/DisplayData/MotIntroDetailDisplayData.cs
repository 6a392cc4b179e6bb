/*
 * Read-only holder for an intro detail page: a title, the detail text, a page tag and a command
 * paired with its button title, each set once by the constructor.
 */
using System;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Midlife.Core.ViewModels.DisplayData
{
    public class MotIntroDetailDisplayData
    {
        public string Title { get; }
        public string IntroDetail { get; }
        public string PageTag { get; }
        public Tuple<string, IAsyncCommand> Command { get; }
        
        public MotIntroDetailDisplayData(string title, string introDetail, string pageTag, Tuple<string, IAsyncCommand> command)
        {
            Title = title;
            IntroDetail = introDetail;
            PageTag = pageTag;
            Command = command;
        }
    }
}
