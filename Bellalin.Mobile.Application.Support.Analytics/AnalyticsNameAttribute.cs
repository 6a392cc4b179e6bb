using System;

namespace Bellalin.Mobile.Application.Support.Analytics
{
    /// <summary>
    /// Names a view model in analytics tags in place of its type name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class AnalyticsNameAttribute : Attribute
    {
        public AnalyticsNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
