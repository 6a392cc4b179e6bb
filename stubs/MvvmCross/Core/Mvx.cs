// Stand-in for MvvmCross (not served here): the static entry point holding the IoC provider.
using MvvmCross.IoC;

namespace MvvmCross
{
    public static class Mvx
    {
        /// <summary>The IoC provider made by MvxIoCProvider.Initialize (a default one until setup makes its own).</summary>
        public static IMvxIoCProvider IoCProvider => MvxIoCProvider.Instance ?? MvxIoCProvider.Initialize();
    }
}
