/*
 * Turns a command-execution event into a user-action tag named "viewModelName|commandName", or
 * just the command name when no view-model name is found, and passes the event's AnalyticsContext
 * through unchanged. InterpretEvent gets the view-model part from
 * GetViewModelAnalyticsNameFromAttribute and cleans the command part with
 * ExtractMethodNameFromLamdaExpression. GetViewModelAnalyticsNameFromAttribute prefers an
 * AnalyticsNameAttribute on the target type and falls back to the last completed navigation
 * record.
 */
using System;
using System.Linq;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    /// <summary>
    /// <see cref="BaseAnalyticsInterpreter{CommandExecutionEvent}"/>
    /// </summary>
    public class CommandExecutionAnalyticsInterpreter : BaseAnalyticsInterpreter<CommandExecutionEvent>
    {
        private const string LambdaExpressionNameStart = "<";
        private const string LambdaExpressionNameEnd = ">";

        private readonly IAssemblyLoader _assemblyLoader;
        private readonly ITypeInspector _typeInspector;
        private readonly IBasicRepository<LastCompletedNavigationRecord> _navigationRepository;

        /// <summary>
        /// Constructs a <see cref="CommandExecutionAnalyticsInterpreter"/>.
        /// </summary>
        public CommandExecutionAnalyticsInterpreter(
            IAssemblyLoader assemblyLoader,
            ITypeInspector typeInspector,
            IBasicRepository<LastCompletedNavigationRecord> navigationRepository)
        {
            _assemblyLoader = assemblyLoader;
            _typeInspector = typeInspector;
            _navigationRepository = navigationRepository;
        }

        /// <summary>
        /// <see cref="BaseAnalyticsInterpreter{CommandExecutionEvent}.InterpretEvent(CommandExecutionEvent)"/>
        /// </summary>
        protected override AnalyticsTag InterpretEvent(CommandExecutionEvent toInterpret)
        {
            var viewModelTagName = GetViewModelAnalyticsNameFromAttribute(toInterpret.TargetTypeName);

            // An explicit AnalyticsName wins over MethodName; the chosen text is lowercased,
            // bracket-trimmed, then passed through AnalyticsName() again.
            var commandTagName = ExtractMethodNameFromLamdaExpression(
                toInterpret.AnalyticsName.IsNotNullOrEmpty() ?
                toInterpret.AnalyticsName.ToLowerInvariant().AnalyticsName() :
                toInterpret.MethodName.ToLowerInvariant())
                .AnalyticsName();

            // The separator is added only with a non-empty view-model name, so a missing one gives
            // a bare command tag rather than one with a leading "|".
            var targetTypeTagNamePath = viewModelTagName.IsNotNullOrEmpty() ? $"{viewModelTagName}|" : string.Empty;

            var analyticsTag = new AnalyticsTag
            {
                Name = $"{targetTypeTagNamePath}{commandTagName}",
                Type = AnalyticsTagType.UserAction,
                Context = toInterpret.AnalyticsContext
            };

            return analyticsTag;
        }

        private string GetViewModelAnalyticsNameFromAttribute(string viewModelName)
        {
            string analyticsViewModelName = null;

            // Matches by simple type name only and takes the first such type in the app core
            // assembly.
            var viewModelType = _assemblyLoader.LoadAppCoreProject().DefinedTypes.FirstOrDefault(typ => typ.Name == viewModelName);

            // Blocks on the repository read. It runs even when the type is found, because the
            // record's navigation data is the last fallback below.
            var navigationData = _navigationRepository.Get<LastCompletedNavigationRecord>().GetAwaiter().GetResult();

            if (viewModelType == null)
            {
                // If the named type is not in that assembly, the last completed navigation's
                // view-model type is inspected instead.
                viewModelType = navigationData.ViewModelType.GetTypeInfo();
            }

            if (viewModelType != null)
            {
                var analyticsNameAttribute = _typeInspector.GetAttribute<AnalyticsNameAttribute>(viewModelType);

                if (analyticsNameAttribute != null)
                {
                    analyticsViewModelName = analyticsNameAttribute.Name;
                }
            }

            if (analyticsViewModelName == null)
            {
                // Without an attribute name, the value stored under this navigation-data key is
                // used; a missing dictionary or key leaves the result null.
                navigationData.NavigationData?.TryGetValue("AnalyticsNameNavigationDataKey", out analyticsViewModelName);
            }

            return analyticsViewModelName;
        }

        private string ExtractMethodNameFromLamdaExpression(string tagName)
        {
            var normalizedTagName = tagName;

            if (tagName.Contains(LambdaExpressionNameStart) && tagName.Contains(LambdaExpressionNameEnd))
            {
                // The start is one past "<" and the length is the index of ">" minus one. For
                // "<execute>b__0", "<" is at 0 and ">" at 8, so Substring(1, 7) gives "execute".
                normalizedTagName = tagName.Substring(
                                tagName.IndexOf(LambdaExpressionNameStart, StringComparison.CurrentCulture) + 1,
                                tagName.IndexOf(LambdaExpressionNameEnd, StringComparison.CurrentCulture) - 1);
            }

            return normalizedTagName;
        }
    }
}
