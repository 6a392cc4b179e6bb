/*
 * Overlay screen offering an app update: when initializing it decodes its texts, image and
 * analytics tags from navigation data and builds two async commands. The primary command starts
 * the app store journey for the configured app and the cancel command calls
 * UpdatePendingUpdateLaunchesCount; each then reports its button tag. Both commands are null until
 * ViewIsInitializing has run.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.AppUpdate;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Services.AppStore;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;

namespace Bellalin.Mobile.ViewModels.Mvx.Overlay
{
    public class UpdateOverlayViewModel : BaseOverlayViewModel
    {
        private IAsyncCommand _primaryAction;
        private IAsyncCommand _cancelAction;
        private readonly IAppUpdateBehavior _appUpdateBehavior;
        private readonly IAppStoreService _appStoreService;
        private readonly IAnalyticsTracker _analyticsTracker;

        public override IAsyncCommand PrimaryAction => _primaryAction;

        public override IAsyncCommand CancelAction => _cancelAction;

        /// <summary>
        /// These are set once during ViewIsInitializing and raise no change notification.
        /// </summary>
        public string Body { get; private set; }
        public string Header { get; private set; }
        public ImageData ImageData { get; private set; }
        public string PositiveActionTitle { get; private set; }
        public string NegativeActionTitle { get; private set; }

        public UpdateOverlayViewModel(IAppUpdateBehavior appUpdateBehavior, IAppStoreService appStoreService, IAnalyticsTracker analyticsTracker )
        {
            _appUpdateBehavior = appUpdateBehavior;
            _appStoreService = appStoreService;
            _analyticsTracker = analyticsTracker;
        }

        public override void ViewIsInitializing()
        {
            base.ViewIsInitializing();

            var context = GetNavigationContext<UpdateOverlayNavigationData>();

            // Analytics tags are optional; an empty or missing tag sends nothing.
            if (context.PageTag.IsNotNullOrEmpty())
                _analyticsTracker.ReportAppState(context.PageTag);

            _primaryAction = new NonMvvmCrossAsyncCommand(StartAppStoreJourney);
            _cancelAction = new NonMvvmCrossAsyncCommand(UpdatePendingUpdateLaunchesCount);
            Header = context.Header;
            Body =  context.Body;
            // The image name is used as a bundled resource name.
            ImageData = new ImageData(ImageSource.Resource, context.ImageName);
            PositiveActionTitle = context.PositiveActionTitle;
            NegativeActionTitle = context.NegativeActionTitle;
        }

        private Task StartAppStoreJourney()
        {
            // The context is decoded again on each tap, so it reflects NavigationData as it stands
            // then.
            var context = GetNavigationContext<UpdateOverlayNavigationData>();

            _appStoreService.StartAppStoreJourney(context.App);

            if (context.PositiveActionTappedTag.IsNotNullOrEmpty())
                _analyticsTracker.ReportUserAction(context.PositiveActionTappedTag);

            return Task.CompletedTask;
        }

        private async Task UpdatePendingUpdateLaunchesCount()
        {
            // The tag is reported only after the count update completes; if that throws, no tag is
            // sent.
            await _appUpdateBehavior.UpdatePendingUpdateLaunchesCount();

            var navigationData = GetNavigationContext<UpdateOverlayNavigationData>();

            if (navigationData.NegativeActionTappedTag.IsNotNullOrEmpty())
                _analyticsTracker.ReportUserAction(navigationData.NegativeActionTappedTag);
        }
    }
}
