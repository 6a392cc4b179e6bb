/*
 * Runs a test backdoor action and reports its outcome as a string: null when it succeeds, or the
 * logged exception's text when it throws.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.Testing.Bdd.Droid.Backdoor
{
    public static class BackdoorExecutor
    {
        public static string ExecuteBackdoor(Action backdoorAction)
        {
            string? error = null; 
            try
            {
                backdoorAction();
            }
            catch (Exception e)
            {
                Logger.Log("Error During Backdoor Execution", e);
                // Interpolating the exception calls ToString, so the text carries type, message
                // and stack trace.
                error = $"{e}";
            }

            return error;
        }
    }
}
