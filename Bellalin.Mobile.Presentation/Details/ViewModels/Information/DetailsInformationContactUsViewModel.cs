/*
 * Contact details for the information area, set once through one of two constructors.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Details.ViewModels.Information
{
    [ExcludeFromCodeCoverage]
    public sealed class DetailsInformationContactUsViewModel
    {
        public string Message { get; }
        public string TabletMessage { get; }
        public string ContactNumber { get; }
        public IAsyncCommand ContactCommand { get; }

        /// <summary>
        /// This form sets Message and ContactCommand and leaves TabletMessage null.
        /// </summary>
        public DetailsInformationContactUsViewModel(string message, string contactNumber, IAsyncCommand contactCommand)
        {
            Message = message;
            ContactNumber = contactNumber;
            ContactCommand = contactCommand;
        }

        /// <summary>
        /// This form sets only TabletMessage, leaving Message and ContactCommand null. Since the
        /// properties are get-only, they stay null.
        /// </summary>
        public DetailsInformationContactUsViewModel(string tabletMessage, string contactNumber)
        {
            TabletMessage = tabletMessage;
            ContactNumber = contactNumber;
        }
    }
}
