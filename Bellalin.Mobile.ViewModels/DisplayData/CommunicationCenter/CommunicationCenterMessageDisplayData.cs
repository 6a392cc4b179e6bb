/*
 * Carries one communication center message's text, icon, read state and status text for display,
 * with tap handling inherited from the tappable base.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData.CommunicationCenter
{
    [ExcludeFromCodeCoverage]
    public sealed class CommunicationCenterMessageDisplayData : BaseTappableDisplayData
    {
        public string Header { get; set; }

        public string Body { get; set; }

        public string IconUrl { get; set; }

        /// <summary>
        /// Each pair is a button label and the command that button runs.
        /// </summary>
        public IList<Tuple<string, IAsyncCommand>> CallToActions { get; set; }

        public bool IsRead { get; set; }

        public string Status { get; set; }

        public bool IsLastItem { get; set; } = false;
    }
}
