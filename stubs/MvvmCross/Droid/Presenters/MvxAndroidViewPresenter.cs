// Stand-in for MvvmCross (not served here): the Android presenter. For a view-model request it finds the
// view in the views container and, on the UI thread, starts that activity (handing the view model over);
// closing a view model finishes its activity.
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using MvvmCross.Base;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace MvvmCross.Platforms.Android.Presenters
{
    /// <summary>
    /// Unlike the MvvmCross Android presenter, which also shows fragments and dialogs by their
    /// presentation attributes, this stub starts only activities, gives false for any other view,
    /// and passes a view model instance through MvxViewModelHandoff, not the intent.
    /// </summary>
    public class MvxAndroidViewPresenter : IMvxViewPresenter
    {
        private static IMvxMainThreadAsyncDispatcher Dispatcher => Mvx.IoCProvider.Resolve<IMvxMainThreadAsyncDispatcher>();

        private static MvxAndroidCurrentTopActivity TopActivity
            => Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>() as MvxAndroidCurrentTopActivity;

        public async Task<bool> Show(MvxViewModelRequest request)
        {
            var viewType = Mvx.IoCProvider.Resolve<IMvxViewsContainer>().GetViewType(request.ViewModelType);
            if (!typeof(Activity).IsAssignableFrom(viewType))
            {
                Console.Error.WriteLine($"[mvx] {viewType} is not an activity; the presenter only starts activities");
                return false;
            }

            var shown = false;
            await Dispatcher.ExecuteOnMainThreadAsync(() =>
            {
                Context context = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
                var intent = new Intent(context ?? global::Android.App.Application.Context, viewType);
                if (context == null)
                {
                    context = global::Android.App.Application.Context;
                    intent.AddFlags(ActivityFlags.NewTask);
                }

                if (request is MvxViewModelInstanceRequest instanceRequest && instanceRequest.ViewModelInstance != null)
                    MvxViewModelHandoff.Put(viewType, instanceRequest.ViewModelInstance);

                context.StartActivity(intent);
                shown = true;
            }, maskExceptions: false);
            return shown;
        }

        public async Task<bool> Close(IMvxViewModel viewModel)
        {
            var activity = TopActivity?.Activities.LastOrDefault(a => (a as MvxActivity)?.ViewModel == viewModel);
            if (activity == null)
                return false;

            await Dispatcher.ExecuteOnMainThreadAsync(activity.Finish, maskExceptions: false);
            return true;
        }
    }
}
