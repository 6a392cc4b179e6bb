/*
 * Turns a trigger configuration into event objects. For each trigger it loads the CLR type from
 * its assembly-qualified name, then deserialises the trigger's JSON data into that type with
 * Json.NET. The results keep the order of configuration.Triggers. A failure in either step
 * surfaces as a BackgroundBehaviorTriggerException that carries only the inner exception's
 * message, so callers deal with a single exception type.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Error.Exception;
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.Behaviors.Background
{
    public class BackgroundBehaviorTriggerBuilder : IBackgroundBehaviorTriggerBuilder
    {
        public IList<object> BuildTriggerEvents(BackgroundBehaviorTriggerConfiguration configuration)
        {
            Throw.IfNull(configuration, nameof(configuration));
            // The guard is given a minimum count of 1 for the trigger list and runs before any
            // type is loaded.
            Throw.IfNullOrSmall(configuration.Triggers, 1, nameof(configuration.Triggers));

            var triggerEvents = new List<object>();
            foreach (var trigger in configuration.Triggers)
            {
                // first, load the event type
                var eventType = LoadEventType(trigger.EventName);

                // attempt to deserialise the model portion of the json data
                var instantiatedEvent = InstantiateEventFromJson(eventType, trigger.EventData);
                triggerEvents.Add(instantiatedEvent);
            }

            return triggerEvents;
        }

        private Type LoadEventType(string qualifiedName)
        {
            Type eventType = null;
            try
            {
                // Type.GetType returns null for a name it cannot resolve and throws for some
                // malformed names, so the code needs both the catch and the null check below.
                eventType = Type.GetType(qualifiedName);
            }
            catch (System.Exception ex)
            {
                throw new BackgroundBehaviorTriggerException($"Error loading background behavior trigger type {qualifiedName}: {ex.Message}");
            }

            if (eventType == null)
            {
                throw new BackgroundBehaviorTriggerException($"Failed to load background behavior trigger type: {qualifiedName}");
            }
            
            return eventType;
        }

        private object InstantiateEventFromJson(Type eventType, Newtonsoft.Json.Linq.JObject eventData)
        {
            object evt = null;

            try
            {
                // A null eventData throws here and is wrapped like any other deserialisation
                // error.
                evt = eventData.ToObject(eventType);
            }
            catch (System.Exception ex)
            {
                throw new BackgroundBehaviorTriggerException($"Error instantiating event for background behavior trigger: {ex.Message}");
            }

            return evt;
        }
    }

    /// <summary>
    /// Raised for both type-loading and deserialisation failures of a trigger.
    /// </summary>
    public class BackgroundBehaviorTriggerException : System.Exception
    {
        public BackgroundBehaviorTriggerException(string message)
            : base(message)
        { }
    }
}
