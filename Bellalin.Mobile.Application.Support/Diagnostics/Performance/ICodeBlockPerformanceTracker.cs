using System;

namespace Bellalin.Mobile.Application.Support.Diagnostics.Performance
{
    /// <summary>
    /// Times one block of work from its creation until it is disposed.
    /// </summary>
    public interface ICodeBlockPerformanceTracker : IDisposable
    {
        void AddMetadata(string key, string value);
    }
}
