using System;

namespace Bellalin.Mobile.Application.Support.Injection
{
    /// <summary>
    /// Marks a settable property that the container fills after construction, from the named
    /// registration when Name is given.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class InjectIntoAttribute : Attribute
    {
        public InjectIntoAttribute()
        {
        }

        public InjectIntoAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
