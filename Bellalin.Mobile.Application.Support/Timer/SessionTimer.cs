/*
 * Tracks an idle session by polling. ResetSession records the last user interaction and starts the
 * injected timer at a 5-second interval to call CheckSessionExpiry, which fires the expiry action
 * once the configured timeout has passed. Pause and Resume stop and restart the polling without
 * touching the recorded time.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;

namespace Bellalin.Mobile.Application.Support.Timer
{
    public class SessionTimer : ISessionTimer
    {
        private const int TimerResolutionMilliseconds = 5000;
        
        private Action _expiryAction;
        private DateTime _lastUserInteraction;
        private bool _sessionActive;

        private readonly SessionConfiguration _config;
        private readonly ITimer _timer;

        public SessionTimer(SessionConfiguration config, ITimer timer)
        {
            _config = config;
            _timer = timer;
        }

        public void CheckSessionExpiry()
        {
            // Expiry is noticed at the first check after the timeout, up to about 5 seconds late.
            // Time spent paused still counts, because elapsed time is wall-clock time.
            if (_sessionActive && (DateTime.Now - _lastUserInteraction).TotalMilliseconds > _config.CustomerSessionTimeoutMilliseconds)
            {
                // This is cleared first, so any further check calls do nothing until ResetSession.
                _sessionActive = false;
                _expiryAction?.Invoke();
            }
        }
        
        public void EndSession()
        {
            _timer.Stop();
            _sessionActive = false;
        }

        public void Pause()
        {
            try
            {
                _timer.Stop();
            }
            catch (TaskCanceledException){}
        }

        public void ResetSession(Action sessionExpiryAction)
        {
            _expiryAction = sessionExpiryAction;
            _lastUserInteraction = DateTime.Now;
            _sessionActive = true;
            _timer.Start(TimerResolutionMilliseconds, CheckSessionExpiry);
        }

        public void Resume() => _timer.Start(TimerResolutionMilliseconds, CheckSessionExpiry);

        public bool IsSessionActive() => _sessionActive;
    }
}
