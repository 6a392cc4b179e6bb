/*
 * Exception for failures while opening a SignalR connection; SignalRConnection uses it to wrap
 * whatever the hub connection's Start threw.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Components.SignalR
{
    [ExcludeFromCodeCoverage]
    public class SignalRConnectionException : Exception
    {
        public SignalRConnectionException(string message) : base(message)
        {
        }

        public SignalRConnectionException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
