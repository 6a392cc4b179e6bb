/*
 * Immutable record of four values given to the constructor: a type name and method name, an
 * analytics name, and a dictionary of extra analytics values.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    /// <summary>
    /// CommandExecutionEvent. Describes an executed command
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class CommandExecutionEvent
    {
        public string TargetTypeName { get; }
        public string MethodName { get; }
        public string AnalyticsName { get; }
        /// <summary>
        /// The dictionary reference is stored as passed, so later changes made by the caller show
        /// through this property, and null is accepted.
        /// </summary>
        public IDictionary<string, object> AnalyticsContext { get; }

        public CommandExecutionEvent(string targetTypeName, string methodName, string analyticsName, IDictionary<string, object> analyticsContext)
        {
            TargetTypeName = targetTypeName;
            MethodName = methodName;
            AnalyticsName = analyticsName;
            AnalyticsContext = analyticsContext;
        }
    }
}
