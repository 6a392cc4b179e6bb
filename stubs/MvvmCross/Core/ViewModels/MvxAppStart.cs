// Stand-in for MvvmCross (not served here): the app start, which runs the application's Startup and
// navigates to the first view model.
using System;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Navigation;

namespace MvvmCross.ViewModels
{
    public interface IMvxAppStart
    {
        void Start(object hint = null);

        Task StartAsync(object hint = null);

        bool IsStarted { get; }

        void ResetStart();
    }

    public abstract class MvxAppStart : IMvxAppStart
    {
        private int _startHasCommenced;

        protected MvxAppStart(IMvxApplication application, IMvxNavigationService navigationService)
        {
            Application = application;
            NavigationService = navigationService;
        }

        protected IMvxApplication Application { get; }

        protected IMvxNavigationService NavigationService { get; }

        public bool IsStarted => Volatile.Read(ref _startHasCommenced) != 0;

        /// <summary>
        /// Runs the start off the calling (UI) thread and waits for it, so a start that blocks on its own
        /// awaits cannot hold up the UI thread's continuations.
        /// </summary>
        public void Start(object hint = null) => Task.Run(() => StartAsync(hint)).GetAwaiter().GetResult();

        /// <summary>A second start before ResetStart does nothing.</summary>
        public async Task StartAsync(object hint = null)
        {
            if (Interlocked.CompareExchange(ref _startHasCommenced, 1, 0) == 1)
                return;

            var applicationHint = await ApplicationStartup(hint);
            await NavigateToFirstViewModel(applicationHint ?? hint);
        }

        public virtual void ResetStart()
        {
            Interlocked.Exchange(ref _startHasCommenced, 0);
        }

        protected virtual async Task<object> ApplicationStartup(object hint = null)
        {
            if (Application != null)
                await Application.Startup();
            return hint;
        }

        protected abstract Task NavigateToFirstViewModel(object hint = null);
    }

    public class MvxAppStart<TViewModel> : MvxAppStart where TViewModel : IMvxViewModel
    {
        public MvxAppStart(IMvxApplication application, IMvxNavigationService navigationService)
            : base(application, navigationService)
        {
        }

        protected override Task NavigateToFirstViewModel(object hint = null)
            => NavigationService.Navigate<TViewModel>();
    }
}
