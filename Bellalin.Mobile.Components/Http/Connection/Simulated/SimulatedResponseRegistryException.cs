/*
 * Exception that carries only a message, passed to the base Exception constructor.
 */
using System;

namespace Bellalin.Mobile.Components.Http.Connection.Simulated
{
    public class SimulatedResponseRegistryException : Exception
    {
        public SimulatedResponseRegistryException(string message)
            : base(message)
        {
        }
    }
}
