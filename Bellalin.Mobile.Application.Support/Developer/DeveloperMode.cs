using System;

namespace Bellalin.Mobile.Application.Support.Developer
{
    /// <summary>
    /// Gate for developer-only features (developer menus, simulated and Wiremock servers). Off
    /// unless a developer build or host turns it on before the app starts.
    /// </summary>
    public static class DeveloperMode
    {
        public static bool IsActive { get; set; }

        /// <summary>
        /// Runs the action only while developer mode is active.
        /// </summary>
        public static void IfActive(Action action)
        {
            if (IsActive)
            {
                action?.Invoke();
            }
        }
    }
}
