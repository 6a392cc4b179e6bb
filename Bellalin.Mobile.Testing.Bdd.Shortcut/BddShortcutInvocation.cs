namespace Bellalin.Mobile.Testing.Bdd.Shortcuts
{
    /// <summary>
    /// A request to take a shortcut: the app whose BDD support assembly holds it, the shortcut's
    /// name and its optional data.
    /// </summary>
    public class BddShortcutInvocation
    {
        public string AppName { get; set; }

        public string Name { get; set; }

        public object Data { get; set; }
    }
}
