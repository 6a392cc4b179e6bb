using Xunit;

namespace Midlife.Tests.App
{
    /// <summary>
    /// The app's container and engine are process-wide singletons, so the tests that start the app
    /// run one at a time.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class AppCollection
    {
        public const string Name = "App";
    }
}
