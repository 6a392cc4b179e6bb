/*
 * Event arguments carrying which success-screen action happened, as a
 * YourRetirementAgeMakeAChangeSuccessEventType fixed at construction; excluded from code coverage.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    [ExcludeFromCodeCoverage]
    public class YourRetirementAgeMakeAChangeSuccessEventArgs : EventArgs
    {
        public YourRetirementAgeMakeAChangeSuccessEventArgs(YourRetirementAgeMakeAChangeSuccessEventType eventType)
        {
            EventType = eventType;
        }

        public YourRetirementAgeMakeAChangeSuccessEventType EventType { get; }
    }
}
