// Stand-in for MvvmCross (not served here): options for the IoC provider.
using System;

namespace MvvmCross.IoC
{
    public interface IMvxIocOptions
    {
        /// <summary>The IMvxPropertyInjector type that the provider creates to inject properties.</summary>
        Type PropertyInjectorType { get; }

        IMvxPropertyInjectorOptions PropertyInjectorOptions { get; }
    }

    public class MvxIocOptions : IMvxIocOptions
    {
        public Type PropertyInjectorType { get; set; } = typeof(MvxPropertyInjector);

        public IMvxPropertyInjectorOptions PropertyInjectorOptions { get; set; } = new MvxPropertyInjectorOptions();
    }
}
