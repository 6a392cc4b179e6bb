/*
 * Contract for tracking a session with an expiry callback, with pause, resume, end and expiry
 * checks.
 */
using System;

namespace Bellalin.Mobile.Application.Support.Timer
{
    public interface ISessionTimer
    {
        bool IsSessionActive();

        void ResetSession(Action sessionExpiryAction);

        void EndSession();

        void CheckSessionExpiry();

        void Pause();

        void Resume();
    }
}
