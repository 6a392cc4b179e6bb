/*
 * Starts the background behaviors registered in the container during the app engine's low-priority
 * asynchronous start-up step, and keeps a live list of the ones running. Each behavior is added to
 * the list, logged, and then attached to the event bus with StopBackgroundBehavior as its stop
 * callback, so a behavior removes itself from the list when it stops. The same list backs the
 * read-only repository view, which hands out snapshot reports and answers whether any behavior is
 * running.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Engine;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.Behaviors.Background
{
    public class BackgroundBehaviorStartUpProcess : IAppEngineStartUpProcess,
                                                    IReadOnlyRepository<RunningBackgroundBehaviorsReport>
    {
        /// <summary>
        /// Filled by StartBackgroundBehavior and emptied by the stop callback. Get copies it so
        /// that a report handed out does not change afterwards.
        /// </summary>
        private readonly IList<IBackgroundBehavior> _runningBehaviors = new List<IBackgroundBehavior>();

        public AppEngineStartUpProcessPriority Priority => AppEngineStartUpProcessPriority.Low;

        public AppEngineStartUpProcessType Type => AppEngineStartUpProcessType.Async;

        public Task Run(IAppContainer appContainer)
        {
            // Both registrations are needed. If either is missing, nothing is started and the task
            // still completes.
            if (appContainer.CanResolve<IBackgroundBehavior>() &&
                appContainer.CanResolve<IEventBus>())
            {
                var backgroundBehaviors = appContainer.ResolveAll<IBackgroundBehavior>();
                var busSubscriber = appContainer.Resolve<IEventBus>();

                foreach (var backgroundBehavior in backgroundBehaviors)
                {
                    StartBackgroundBehavior(backgroundBehavior, busSubscriber);
                }
            }

            // All the work above is synchronous, so the async start-up type returns an already
            // completed task.
            return Task.CompletedTask;
        }

        public void LogCurrentState()
        {
            var logLines = new List<string>
            {
                "The following background behaviors are running:",
            };
            logLines.AddRange(_runningBehaviors.Select(beh => beh.GetType().FullName).ToList());

            Logger.Log(logLines.ToArray());
        }

        private void StartBackgroundBehavior(IBackgroundBehavior backgroundBehavior, IEventBus eventBus)
        {
            _runningBehaviors.Add(backgroundBehavior);

            Logger.Log($"{backgroundBehavior.GetType().FullName} is starting.");

            // The behavior is added to the list before it is attached, so a behavior that stops
            // during AttachToBus is already in the list to be removed.
            backgroundBehavior.AttachToBus(eventBus, StopBackgroundBehavior);
        }

        private void StopBackgroundBehavior(IBackgroundBehavior behavior)
        {
            Logger.Log($"{behavior.GetType().FullName} is stopping.");

            _runningBehaviors.Remove(behavior);
        }

        public Task<TDerivedModel> Get<TDerivedModel>() where TDerivedModel : RunningBackgroundBehaviorsReport
        {
            return Task.FromResult(new RunningBackgroundBehaviorsReport(new List<IBackgroundBehavior>(_runningBehaviors)) as TDerivedModel);
        }

        public Task<bool> DoesExist<TDerivedModel>() where TDerivedModel : RunningBackgroundBehaviorsReport
        {
            // True while at least one behavior is running. The TDerivedModel type argument does
            // not affect the answer.
            return Task.FromResult(_runningBehaviors.Count > 0);
        }
    }
}
