/*
 * Listens on the event bus for app URI and web URL events and dispatches each link to the single
 * registered interpreter that claims it. AttachToBus resolves all interpreters once and subscribes
 * only if that resolution succeeds. Both handlers converge on HandleUri, and Dispose tears down
 * the subscriptions collected in the shared CompositeDisposable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Behaviors.Background;
using Bellalin.Mobile.Models.Events;
using System.Reactive.Disposables;

namespace Bellalin.Mobile.Behaviors.LinkHandling
{
    public class LinkHandlingBackgroundBehavior : IBackgroundBehavior
    {
        /// <summary>
        /// Filled by TryResolveAll in AttachToBus and read by HandleUri. The handlers are connected
        /// only after resolution succeeds, so HandleUri runs only then.
        /// </summary>
        private IList<ILinkInterpreter> _linkInterpreters;
        private readonly CompositeDisposable _eventBusSubscriptions;        
        private readonly ILazyResolver<ILinkInterpreter> _lazyInterpreterResolver;

        public LinkHandlingBackgroundBehavior(ILazyResolver<ILinkInterpreter> lazyInterpreterResolver)
        {
            _lazyInterpreterResolver = lazyInterpreterResolver;
            _eventBusSubscriptions = new CompositeDisposable();
        }

        public void AttachToBus(IEventBus eventBus,
                                Action<IBackgroundBehavior> onDetach)
        {
            if (_lazyInterpreterResolver.TryResolveAll(out _linkInterpreters))
            {
                eventBus.ConnectAsyncSequence<AppUriInvokedEvent>(HandleAppLink).DisposeWith(_eventBusSubscriptions);
                eventBus.ConnectAsyncSequence<WebUrlInvokedEvent>(HandleWebLink).DisposeWith(_eventBusSubscriptions);
            }
        }

        public void Dispose()
        {
            _eventBusSubscriptions.Dispose();
        }

        private Task HandleAppLink(AppUriInvokedEvent evt)
        {
            return HandleUri(evt.Uri);
        }
        
        private async Task HandleWebLink(WebUrlInvokedEvent evt)
        {
            // Web URLs arrive as strings and must parse as absolute URIs. Relative or malformed
            // text is logged and dropped.
            if (Uri.TryCreate(evt.Url, UriKind.Absolute, out var uri))
            {
                await HandleUri(uri);
            }
            else
            {
                Logger.Log($"Unable to handle malformed URL from WebUrlInvokedEvent: {evt.Url}");
            }
        }

        private async Task HandleUri(Uri uri)
        {
            Logger.Log($"Attempting to handle: {uri}");

            // The query is deferred, so Count, Single and Any each run CanInterpret again over the
            // interpreters.
            var interpreters = _linkInterpreters.Where(intp => intp.CanInterpret(uri));
            // Exactly one match is required to act. Two or more matching interpreters count as
            // ambiguous: the link is ignored and their type names are logged.
            if (interpreters.Count() == 1)
            {
                Logger.Log($"Will handle with: {interpreters.Single().GetType().Name}");
                await interpreters.Single().Interpret(uri);
            }
            else if (interpreters.Any())
            {
                var logMessages = new List<string> { $"Will ignore, multiple interpreters found", string.Empty, string.Join(", ", interpreters.Select(intp => intp.GetType().Name).ToArray()) };
                Logger.Log(logMessages.ToArray());
            }
            else
            {
                Logger.Log($"No interpreters found");
            }
        }
    }
}
