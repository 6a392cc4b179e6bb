/*
 * Read-only holder for a home error message: an image, description text and a command paired with
 * its button title, all set once in the constructor.
 */
using System;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Midlife.Core.ViewModels.DisplayData
{
    public class HomeErrorMessageDisplayData
    {
        public ImageData Image { get; }
        public string Description { get; }
        public Tuple<string, IAsyncCommand> Command { get; }

        public HomeErrorMessageDisplayData(ImageData image, string description, Tuple<string, IAsyncCommand> command)
        {
            Image = image;
            Description = description;
            Command = command;
        }
    }
}
