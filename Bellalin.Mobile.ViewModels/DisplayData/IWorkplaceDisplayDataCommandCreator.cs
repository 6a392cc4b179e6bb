using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    /// <summary>
    /// Creates the workplace web journey commands.
    /// </summary>
    public interface IWorkplaceDisplayDataCommandCreator
    {
        /// <param name="companyName">This is used to launch the workplace web page and matching the correct DPA on the web page.</param>
        IAsyncCommand CreateDigitalGpViewDetailsCommand(string companyName, string analyticsName = null);
        /// <summary>
        /// analyticsName is optional, and null is the default.
        /// </summary>
        IAsyncCommand CreateWellbeingViewDetailsCommand(string companyName, string analyticsName = null);
        /// <summary>
        /// Unlike the other two commands, this one takes no company name.
        /// </summary>
        IAsyncCommand CreateWellbeingLibraryCommand(string analyticsName = null);
    }
}
