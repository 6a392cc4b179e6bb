/*
 * Holds the result of the assembly walk as two arrays, one of platform assemblies and one of app
 * assemblies.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace Bellalin.Mobile.Application.Support.Reflection
{
    [ExcludeFromCodeCoverage]
    public class BellalinAssemblies
    {
        public Assembly[] PlatformAssemblies { get; }
        public Assembly[] AppAssemblies { get; }
        public BellalinAssemblies(Assembly[] platformAssemblies, Assembly[] appAssemblies)
        {
            // Null inputs become empty arrays, so callers can enumerate both without null checks.
            PlatformAssemblies = platformAssemblies ?? new Assembly[0];
            AppAssemblies      = appAssemblies ?? new Assembly[0];
        }
    }
}
