using Android.OS;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Mvx;
using IBinder = Bellalin.Mobile.ViewModels.Binding.IBinder;

namespace Bellalin.Mobile.Views.Droid.Mvx
{
    public abstract partial class BaseView<TViewModel>
        where TViewModel : BaseViewModel
    {
        protected override void OnCreate(Bundle bundle)
        {
            // The base call gives the activity its view model.
            base.OnCreate(bundle);

            HandleViewSecurity();

            AppContainerProxy.Instance.TryGetInstance(out _analyticsTracker);
            AppContainerProxy.Instance.TryGetInstance(out _eventBusPublisher);

            // The view model gets its navigation data before it is told the view is initializing,
            // and both happen before the subclass inflates its layout and binds.
            ProcessNavigationData();
            ViewModel.ViewIsInitializing();

            Binder = AppContainerProxy.Instance.GetInstance<IBinder>();
            // The bindings hold LifeTimeDisposables, so they end with it in OnDestroy.
            Binder.SetBindingsHolder(LifeTimeDisposables);
            BindingBuilder = AppContainerProxy.Instance.GetInstance<IBindingBuilder>();
            BindingBuilder.SetBinder(Binder);
        }
    }
}
