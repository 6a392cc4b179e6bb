using System;

namespace Bellalin.Mobile.ViewModels.Attributes
{
    /// <summary>
    /// If coverage cannot be gained by controlled unit tests, this areas will still be covered in our integration tests. This attribute will mean that if we are using code coverage checking,
    /// we can exclude code from this check if it is covered in integration tests.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public class ExcludeFromIntegrationCoverageAttribute : Attribute
    {
        /// <summary>
        /// Takes no parameters, and the attribute can only be placed on classes, once each.
        /// </summary>
        public ExcludeFromIntegrationCoverageAttribute()
        {
            //Explicit constructor for code coverage
        }
    }
}
