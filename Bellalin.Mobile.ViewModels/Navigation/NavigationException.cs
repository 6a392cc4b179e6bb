/*
 * Exception raised for navigation failures, with one constructor taking a message and another
 * taking a message plus the inner exception it wraps.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Navigation
{
    [ExcludeFromCodeCoverage]
    public sealed class NavigationException : Exception
    {
        public NavigationException(string message) : base(message)
        {
        }

        public NavigationException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
