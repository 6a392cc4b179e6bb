/*
 * Declares an attribute that tags a class with one name string, read back through Name.
 */
using System;

namespace Bellalin.Mobile.Testing.Bdd.Shortcut
{
    /// <summary>
    /// Allowed once per class, and derived classes do not inherit it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public class BddShortcut : Attribute
    {
        public string Name { get; }

        public BddShortcut(string name)
        {
            Name = name;
        }
    }
}
