/*
 * Checks that a binding fails when applied if its target type has nothing that can receive the
 * value. A view model with one notifying property is bound to an object with no members. The
 * binding is built without error, and only Apply is expected to throw BindingException.
 */
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Mvx;
using Midlife.Tests.App;
using Xunit;

namespace Midlife.Tests.ViewModels
{
    [Collection(AppCollection.Name)]
    public class BindingBuilderTests
    {
        /// <summary>
        /// Its one property raises change notifications through SetProperty, so the binding has a
        /// real source property to read.
        /// </summary>
        private sealed class GreetingViewModel : BaseViewModel
        {
            private string _greeting;

            public string Greeting
            {
                get => _greeting;
                set => SetProperty(ref _greeting, value);
            }
        }

        /// <summary>
        /// Has no members, so it offers nothing that a bound value could be written to.
        /// </summary>
        private sealed class Unbindable
        {
        }

        private static IBindingBuilder CreateBindingBuilder(ViewModelTestHost host)
        {
            var builder = host.Resolve<IBindingBuilder>();
            builder.SetBinder(host.Resolve<IBinder>());
            return builder;
        }

        [Fact]
        public void BindingBetweenTypesWithoutAFunctionBuilderFails()
        {
            var builder = CreateBindingBuilder(ViewModelTestHost.Start());
            // Building the chain is outside Assert.Throws, so if Using, Bind or To threw, the test
            // would fail rather than pass.
            var binding = builder.Using<GreetingViewModel, Unbindable>().Bind(new GreetingViewModel(), x => x.Greeting).To(new Unbindable());

            Assert.Throws<BindingException>(() => binding.Apply());
        }
    }
}
