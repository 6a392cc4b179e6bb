/*
 * Read-only holder for the quiz intro page: an image, a title, a description, a command paired
 * with its button title, and the page's title and tag, all set by the constructor with no checks.
 */
using System;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Midlife.Core.ViewModels.DisplayData
{
    public class QuizIntroDisplayData
    {
        public ImageData ImageData { get; }
        public string Title { get; }
        public string Description { get; }
        public Tuple<string, IAsyncCommand> Command { get; }
        public string PageTitle { get; }
        public string PageTag { get; }
        
        public QuizIntroDisplayData(ImageData imageData, string title, string description, Tuple<string, IAsyncCommand> command, string pageTitle, string pageTag)
        {
            ImageData = imageData;
            Title = title;
            Description = description;
            Command = command;
            PageTitle = pageTitle;
            PageTag = pageTag;
        }
    }
}
