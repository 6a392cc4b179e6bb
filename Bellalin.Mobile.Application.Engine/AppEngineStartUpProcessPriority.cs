namespace Bellalin.Mobile.Application.Engine
{
    /// <summary>
    /// High runs before Low.
    /// </summary>
    public enum AppEngineStartUpProcessPriority
    {
        High,
        Low
    }
}
