/*
 * Context for the help screen: ordered header and body pairs plus one optional phone-number text
 * with its command.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    [ExcludeFromCodeCoverage]
    public class MfaHelpOperationModel
    {
        public IList<(string header, string body)> BodyText { get; set; }

        /// <summary>
        /// Text and command are used as a pair. A blank text disables the link even when a command
        /// is set.
        /// </summary>
        public (string text, IAsyncCommand command) PhoneNumberData { get; set; }
    }
}
