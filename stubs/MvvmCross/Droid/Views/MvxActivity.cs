// Stand-in for MvvmCross (not served here): the activity that owns a view model. It gets the view model
// handed over by the presenter, or makes one for its type when Android started it with a plain intent, and
// tells it each lifecycle step.
using System;
using Android.OS;
using AndroidX.AppCompat.App;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Views
{
    /// <summary>
    /// Unlike MvvmCross, whose activities get an Android binding context for bound layouts, this
    /// stub makes a plain MvxBindingContext when a view model is first set.
    /// </summary>
    public abstract class MvxActivity : AppCompatActivity, IMvxBindingContextOwner
    {
        protected MvxActivity()
        {
        }

        protected MvxActivity(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext?.DataContext;
            set
            {
                BindingContext ??= new MvxBindingContext();
                BindingContext.DataContext = value;
            }
        }

        public IMvxViewModel ViewModel
        {
            get => DataContext as IMvxViewModel;
            set
            {
                DataContext = value;
                OnViewModelSet();
            }
        }

        protected virtual void OnViewModelSet()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext).EnsureInitialized();
            TopActivity?.OnCreate(this);

            if (ViewModel == null)
                ViewModel = LoadViewModel();
            ViewModel?.ViewCreated();
        }

        /// <summary>The view model the presenter handed over for this view, else a new one of the view's type.</summary>
        private IMvxViewModel LoadViewModel()
        {
            // MvvmCross carries the request in the intent's extras; here a presenter's instance is
            // taken from a static queue per view type, so an activity started without one makes a
            // new view model.
            if (global::MvvmCross.Platforms.Android.MvxViewModelHandoff.TryTake(GetType(), out var handedOver))
                return handedOver;

            var viewModelType = MvxViewModelTypeFinder.FindTypeOrNull(GetType());
            if (viewModelType == null || viewModelType.IsInterface || viewModelType.IsAbstract)
                return null;

            var loader = Mvx.IoCProvider.TryResolve<IMvxViewModelLoader>(out var registered) ? registered : new MvxViewModelLoader();
            return loader.LoadViewModel(new MvxViewModelRequest(viewModelType));
        }

        protected override void OnStart()
        {
            base.OnStart();
            ViewModel?.ViewAppearing();
        }

        protected override void OnResume()
        {
            base.OnResume();
            TopActivity?.OnResume(this);
            ViewModel?.ViewAppeared();
        }

        protected override void OnPause()
        {
            ViewModel?.ViewDisappearing();
            base.OnPause();
        }

        protected override void OnStop()
        {
            ViewModel?.ViewDisappeared();
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            ViewModel?.ViewDestroy(IsFinishing);
            TopActivity?.OnDestroy(this);
            base.OnDestroy();
        }

        private static global::MvvmCross.Platforms.Android.MvxAndroidCurrentTopActivity TopActivity
            => Mvx.IoCProvider.TryResolve<global::MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>(out var top)
                ? top as global::MvvmCross.Platforms.Android.MvxAndroidCurrentTopActivity
                : null;
    }

    public abstract class MvxActivity<TViewModel> : MvxActivity where TViewModel : class, IMvxViewModel
    {
        protected MvxActivity()
        {
        }

        protected MvxActivity(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }
    }
}
