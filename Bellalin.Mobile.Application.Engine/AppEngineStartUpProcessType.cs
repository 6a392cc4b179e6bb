namespace Bellalin.Mobile.Application.Engine
{
    public enum AppEngineStartUpProcessType
    {
        /// <summary>Run to its end before the next process starts, on the starting thread.</summary>
        Blocking,

        /// <summary>Awaited before the start completes.</summary>
        Awaitable,

        /// <summary>Started and left to run; the start does not wait for it.</summary>
        Async
    }
}
