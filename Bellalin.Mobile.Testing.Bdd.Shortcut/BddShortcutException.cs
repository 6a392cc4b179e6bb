using System;

namespace Bellalin.Mobile.Testing.Bdd.Shortcut
{
    /// <summary>
    /// Thrown by a shortcut that could not bring the app into its state.
    /// </summary>
    public class BddShortcutException : Exception
    {
        public BddShortcutException(string message) : base(message)
        {
        }
    }
}
