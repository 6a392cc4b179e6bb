/*
 * Maps a simulated response name to an embedded text resource and returns that resource's text, or
 * null when it does not exist.
 */
using Bellalin.Mobile.Components.Resource.Loader;

namespace Bellalin.Mobile.Components.Http.Connection.Simulated
{
    /// <summary>
    /// Reads simulated responses from the app's embedded text resources, one "name.json" file each.
    /// </summary>
    public class SimulatedHttpResponseLoader : ISimulatedHttpResponseLoader
    {
        private const string ResponseFileExtension = ".json";

        private readonly IResourceLoader _resourceLoader;

        public SimulatedHttpResponseLoader(IResourceLoader resourceLoader)
        {
            _resourceLoader = resourceLoader;
        }

        public string LoadSimulatedResponse(string responseName)
        {
            // The name "login" is looked up as "login.json".
            string fileName = responseName + ResponseFileExtension;

            // Existence is checked before reading, so a missing file gives null instead of being
            // read.
            return _resourceLoader.CheckEmbeddedTextResourceExists(fileName)
                ? _resourceLoader.GetEmbeddedTextResource(fileName)
                : null;
        }
    }
}
