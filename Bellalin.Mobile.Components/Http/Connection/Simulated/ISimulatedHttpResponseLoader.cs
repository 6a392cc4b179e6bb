namespace Bellalin.Mobile.Components.Http.Connection.Simulated
{
    /// <summary>
    /// Reads a simulated response by its name; null when there is none.
    /// </summary>
    public interface ISimulatedHttpResponseLoader
    {
        string LoadSimulatedResponse(string responseName);
    }
}
