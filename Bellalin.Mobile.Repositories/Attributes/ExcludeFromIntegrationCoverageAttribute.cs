using System;

namespace Bellalin.Mobile.Repositories.Attributes
{
    /// <summary>
    /// Marks a class that integration coverage leaves out.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor, Inherited = false)]
    public sealed class ExcludeFromIntegrationCoverageAttribute : Attribute
    {
    }
}
