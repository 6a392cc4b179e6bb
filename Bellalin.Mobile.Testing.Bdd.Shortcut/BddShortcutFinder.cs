using System;
using System.Linq;
using System.Reflection;
using Bellalin.Mobile.Testing.Bdd.Shortcut;

namespace Bellalin.Mobile.Testing.Bdd.Shortcuts
{
    /// <summary>
    /// Finds the shortcut class whose BddShortcut attribute carries a given name.
    /// </summary>
    public static class BddShortcutFinder
    {
        /// <summary>
        /// Creates the named shortcut with its parameterless constructor; throws if the assembly
        /// has no shortcut of that name.
        /// </summary>
        public static IBddShortcut FindShortcutWithName(Assembly assembly, string name)
        {
            var shortcutType = assembly.GetTypes().FirstOrDefault(type =>
                typeof(IBddShortcut).IsAssignableFrom(type) &&
                type.GetCustomAttribute<BddShortcut>()?.Name == name);

            if (shortcutType == null)
            {
                throw new BddShortcutException($"No shortcut named {name} in {assembly.GetName().Name}");
            }

            return (IBddShortcut)Activator.CreateInstance(shortcutType);
        }
    }
}
