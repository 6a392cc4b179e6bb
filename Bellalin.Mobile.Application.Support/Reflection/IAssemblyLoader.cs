/*
 * Contract for locating the app's assemblies: a grouped set, view and view-model assemblies found
 * from the app assembly, and three specific project assemblies.
 */
using System.Reflection;

namespace Bellalin.Mobile.Application.Support.Reflection
{
    public interface IAssemblyLoader
    {
        BellalinAssemblies LoadBellalinAssemblies(Assembly appAssembly);
        Assembly[] LoadViewAssemblies(Assembly appAssembly);
        Assembly[] LoadViewModelAssemblies(Assembly appAssembly);
        Assembly LoadAppCoreProject();
        Assembly LoadAppPlatformProject();
        Assembly LoadAppBddSupportProject();
    }
}
