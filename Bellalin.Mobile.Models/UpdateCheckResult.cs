/*
 * Reports whether an app update is available, along with optional callbacks for going ahead with
 * the update or declining it.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class UpdateCheckResult
    {
        /// <summary>
        /// Both callbacks default to null, so UpdateCheckResult(false) carries no actions. Callers
        /// must null-check UpdateAction and CancelAction before invoking them.
        /// </summary>
        public UpdateCheckResult(bool updateAvailable, Action updateAction = null, Action cancelAction = null)
        {
            UpdateAvailable = updateAvailable;
            UpdateAction = updateAction;
            CancelAction = cancelAction;
        }

        public bool UpdateAvailable { get; }
        public Action UpdateAction { get; }
        public Action CancelAction { get; }
    }
}
