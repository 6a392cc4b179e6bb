/*
 * Event arguments carrying a YourRetirementAgeMakeAChangeEventType, fixed at construction and
 * read-only afterwards; excluded from code coverage.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    [ExcludeFromCodeCoverage]
    public class YourRetirementAgeMakeAChangeEventArgs : EventArgs
    {
        public YourRetirementAgeMakeAChangeEventArgs(YourRetirementAgeMakeAChangeEventType type)
        {
            Type = type;
        }

        public YourRetirementAgeMakeAChangeEventType Type { get; }
    }
}
