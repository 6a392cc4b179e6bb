// Stand-in for MvvmCross (not served here): fragments that own a view model (set by whoever creates them)
// and tell it each lifecycle step.
using System;
using Android.OS;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Views.Fragments
{
    /// <summary>
    /// Unlike MvvmCross, whose OnCreateView installs an Android binding context holding the
    /// inflater for bound layouts, this stub's OnCreateView only adds a plain MvxBindingContext and
    /// ignores the inflater; the fragment loads no view model, so lifecycle calls are skipped until
    /// the creator sets ViewModel.
    /// </summary>
    public abstract class MvxFragment : AndroidX.Fragment.App.Fragment, IMvxBindingContextOwner
    {
        protected MvxFragment()
        {
        }

        protected MvxFragment(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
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

        public virtual void OnViewModelSet()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ViewModel?.ViewCreated();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.EnsureBindingContextIsSet();
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public override void OnStart()
        {
            base.OnStart();
            ViewModel?.ViewAppearing();
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel?.ViewAppeared();
        }

        public override void OnPause()
        {
            ViewModel?.ViewDisappearing();
            base.OnPause();
        }

        public override void OnStop()
        {
            ViewModel?.ViewDisappeared();
            base.OnStop();
        }

        public override void OnDestroy()
        {
            ViewModel?.ViewDestroy();
            base.OnDestroy();
        }
    }

    public abstract class MvxFragment<TViewModel> : MvxFragment where TViewModel : class, IMvxViewModel
    {
        protected MvxFragment()
        {
        }

        protected MvxFragment(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }
    }

    public static class MvxFragmentExtensions
    {
        /// <summary>Gives the view a binding context when it has none yet.</summary>
        public static void EnsureBindingContextIsSet(this IMvxBindingContextOwner view)
        {
            view.BindingContext ??= new MvxBindingContext();
        }
    }
}
