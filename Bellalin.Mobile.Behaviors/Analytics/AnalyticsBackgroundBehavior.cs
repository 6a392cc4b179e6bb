/*
 * Listens to every object published on the event bus and passes each one to the analytics
 * interpreters whose CanInterpret accepts it. Each tag that comes back with a name is logged and
 * then reported to the analytics tracker. Interpreters are resolved only when the behavior
 * attaches; if resolution fails, no subscription is made and nothing is ever reported. Tag names
 * get the configured base tag and a pipe separator as a prefix unless they already carry it. A
 * failure in one interpreter is caught and logged, so the others still run for the same event.
 * Disposing ends the bus subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Analytics.Interpreters;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Behaviors.Background;
using System.Runtime.CompilerServices;

namespace Bellalin.Mobile.Behaviors.Analytics
{
    public class AnalyticsBackgroundBehavior : IBackgroundBehavior, IDisposable
    {
        private const string TagSeparator = "|";

        private IDisposable _eventBusSubscription;
        private IList<IAnalyticsInterpreter> _analyticsInterpreters;

        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly ILazyResolver<IAnalyticsInterpreter> _lazyInterpreterResolver;
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        public AnalyticsBackgroundBehavior(
            IAnalyticsTracker analyticsTracker,
            ILazyResolver<IAnalyticsInterpreter> lazyInterpreterResolver,
            AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsTracker = analyticsTracker;
            _lazyInterpreterResolver = lazyInterpreterResolver;
            _analyticsConfiguration = analyticsConfiguration;
        }

        public void AttachToBus(IEventBus eventBus, Action<IBackgroundBehavior> onDetach)
        {
            // InterpretEvent reads the interpreter list filled here, so the subscription is only
            // created once that list exists. The onDetach callback is not stored.
            if (_lazyInterpreterResolver.TryResolveAll(out _analyticsInterpreters))
            {
                _eventBusSubscription = eventBus.Connect<object>(InterpretEvent);
            }
        }

        public void Dispose() => _eventBusSubscription?.Dispose();

        private void InterpretEvent(object toInterpret)
        {
            // When the cast to List yields null, an empty list stands in, so no interpreter runs
            // for this event.
            IEnumerable<IAnalyticsInterpreter> analyticsInterpreters = ((_analyticsInterpreters as List<IAnalyticsInterpreter>)
                                                                        ?.Where(inp => inp.CanInterpret(toInterpret)))
                                                                        ?? new List<IAnalyticsInterpreter>();
            foreach (IAnalyticsInterpreter interpreter in analyticsInterpreters)
            {
                // Each interpreter runs inside its own guarded call. An exception from Interpret,
                // the logger or the tracker is logged with this message, and the loop moves on to
                // the next interpreter.
                ExecuteSafe(() =>
                {
                    AnalyticsTag analyticsTag = interpreter?.Interpret(toInterpret);
                    if (analyticsTag != null && analyticsTag.Name.IsNotNullOrEmpty())
                    {
                        EnrichTagNameWithBaseTag(analyticsTag);
                        if (analyticsTag.Name.IsNotNullOrEmpty())
                        {
                            var log = new List<string>
                            {
                                "Interpreted: " + toInterpret.GetType().Name + " as:",
                                "Name: " + analyticsTag.Name,
                                $"Type: {analyticsTag.Type}",
                                "Context: " + analyticsTag.Context?.Print()
                            };
            
                            Logger.Log(log.ToArray());
            
                            _analyticsTracker.ReportTag(analyticsTag);
                        }
                    }
                }, "Error interpreting or reporting tags");
            }
        }

        /// <summary>
        /// Example: with BaseTag "app", a tag named "login" becomes "app|login", while a tag
        /// already named "app|login" is left as it is. With an empty BaseTag no separator is added,
        /// so the name stays the same.
        /// </summary>
        private void EnrichTagNameWithBaseTag(AnalyticsTag tag)
        {
            if (!tag.Name.StartsWith(_analyticsConfiguration.BaseTag + TagSeparator))
            {
                tag.Name = _analyticsConfiguration.BaseTag + (_analyticsConfiguration.BaseTag.IsNotNullOrEmpty() ? TagSeparator : string.Empty) + tag.Name;
            }
        }

        private void ExecuteSafe(Action act, string errorMessage)
        {
            try
            {
                act();
            }
            catch (Exception exception)
            {
                Logger.Log(errorMessage, exception);
            }
        }
    }
}
