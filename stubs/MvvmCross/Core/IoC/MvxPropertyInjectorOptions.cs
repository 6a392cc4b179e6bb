// Stand-in for MvvmCross (not served here): which properties the property injector fills.
using System;

namespace MvvmCross.IoC
{
    public enum MvxPropertyInjection
    {
        None,
        MvxInjectInterfaceProperties,
        AllInterfaceProperties
    }

    public interface IMvxPropertyInjectorOptions
    {
        MvxPropertyInjection InjectIntoProperties { get; }

        bool ThrowIfPropertyInjectionFails { get; }
    }

    public class MvxPropertyInjectorOptions : IMvxPropertyInjectorOptions
    {
        public MvxPropertyInjection InjectIntoProperties { get; set; } = MvxPropertyInjection.None;

        public bool ThrowIfPropertyInjectionFails { get; set; }

        /// <summary>Fills the interface-typed properties marked [MvxInject].</summary>
        public static IMvxPropertyInjectorOptions MvxInject { get; } = new MvxPropertyInjectorOptions
        {
            InjectIntoProperties = MvxPropertyInjection.MvxInjectInterfaceProperties
        };

        /// <summary>Fills every writable interface-typed property.</summary>
        public static IMvxPropertyInjectorOptions All { get; } = new MvxPropertyInjectorOptions
        {
            InjectIntoProperties = MvxPropertyInjection.AllInterfaceProperties
        };
    }

    /// <summary>Marks a property for injection under MvxPropertyInjectorOptions.MvxInject.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class MvxInjectAttribute : Attribute
    {
    }
}
