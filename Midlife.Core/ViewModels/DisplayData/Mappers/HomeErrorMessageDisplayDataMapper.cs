/*
 * Produces the home screen's error state: a bundled error icon, the localized error body, and a
 * try-again button that pairs its localized title with a command from the command creator. Nothing
 * here is asynchronous, so the result is returned as an already completed task.
 */
using Midlife.Core.ViewModels.DisplayData.Commands;
using Bellalin.Mobile.Presentation.Elements;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using System;
using Midlife.Core.StringResources;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public class HomeErrorMessageDisplayDataMapper : IHomeErrorMessageDisplayDataMapper
    {
        /// <summary>
        /// Name of the icon loaded with ImageSource.Resource rather than from a URL.
        /// </summary>
        private const string IconHomeError = "icon_home_error";
        private readonly IHomeErrorMessageCommandCreator _commandCreator;

        public HomeErrorMessageDisplayDataMapper(IHomeErrorMessageCommandCreator commandCreator)
        {
            _commandCreator = commandCreator;
        }

        public Task<HomeErrorMessageDisplayData> GetDisplayData()
        {
            // A fresh command is created on each call.
            IAsyncCommand tryAgainCommand = _commandCreator.CreateErrorCommand();

            var homeErrorMessageDisplayData = new HomeErrorMessageDisplayData(new ImageData(ImageSource.Resource, IconHomeError),
                                                                              HomeStrings.HomeErrorMessageBody,
                                                                              new Tuple<string, IAsyncCommand>(HomeStrings.HomeTryAgainButtonTitle,
                                                                                                               tryAgainCommand));

            // A completed task lets callers await this mapper the same way they await the
            // repository-backed mappers.
            return Task.FromResult(homeErrorMessageDisplayData);
        }
    }
}
