/*
 * Runs the home screen. It shows home content, an error message or a loading state depending on
 * the stored content's retrieval state, and keeps that choice current through event-bus
 * subscriptions for content requests, successes, failures and quiz completion. ViewIsInitializing
 * must run before those events can be handled, because it creates the subscriptions; it also
 * starts a background update check that may open an update overlay, and ViewWillBeCleanedUp
 * disposes the subscriptions. Survey feedback is reset and later triggered only when the surveys
 * feature toggle is on. The More command reports an analytics action and navigates to
 * MoreViewModel.
 */
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.AppUpdate;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Apps;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Mvx.Overlay;
using Midlife.Core.Behaviors.Analytics;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.Models;
using Midlife.Core.Models.Events;
using Midlife.Core.StringResources;
using Midlife.Core.StringResources.Analytics;
using Midlife.Core.ViewModels.DisplayData;
using Midlife.Core.ViewModels.DisplayData.Mappers;
using Midlife.Core.ViewModels.More;
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Threading.Tasks;

namespace Midlife.Core.ViewModels
{
    public class HomeViewModel : BaseViewModel
    {
        private const string UpdateImageName = "icon_app_midlife";
        private HomeErrorMessageDisplayData _errorDisplayData;
        private bool _isLoadingContent;
        /// <summary>
        /// Holds the three content-retrieval subscriptions. They are disposed together on cleanup
        /// or when the first success event arrives.
        /// </summary>
        private CompositeDisposable _compositeDisposables;
        /// <summary>
        /// Kept outside the composite, so quiz completions still refresh the home data after a
        /// success event has disposed the retrieval subscriptions.
        /// </summary>
        private IDisposable _quizCompletedEventSubscription;
        
        private readonly IUserFeedbackBehavior _userFeedbackBehavior;
        private readonly IAppUpdateBehavior _appUpdateBehavior;
        private readonly IHomeChildViewModelFactory _homeChildViewModelFactory;
        private readonly ILazyResolver _lazyResolver;
        private readonly IBasicRepository<MidlifeContent> _contentRepository;
        private readonly IHomeErrorMessageDisplayDataMapper _errorMessageDisplayDataMapper;
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly IBackgroundThreadDispatcher _backgroundThreadDispatcher;
        private readonly IEventBus _eventBus;
        private readonly AppConfiguration _appConfig;

        /// <summary>
        /// Replaced with a new instance each time home data is shown. This setter raises no change
        /// notification, so ShowHomeDisplayData raises it by hand.
        /// </summary>
        public IHomeDisplayDataViewModel DisplayDataViewModel { get; private set; }

        public HomeErrorMessageDisplayData ErrorMessageDisplayData
        {
            get => _errorDisplayData;
            private set => SetProperty(ref _errorDisplayData, value);
        }

        public bool IsLoadingContent
        {
            get => _isLoadingContent;
            private set => SetProperty(ref _isLoadingContent, value);
        }

        /// <summary>
        /// Every read of this property builds a new command instance.
        /// </summary>
        public IAsyncCommand MoreCommand => new NonMvvmCrossAsyncCommand(GoToMore);

        public HomeViewModel(
            IUserFeedbackBehavior userFeedbackBehavior,
            IAppUpdateBehavior appUpdateBehavior,
            IHomeChildViewModelFactory homeChildViewModelFactory,
            ILazyResolver lazyResolver,
            IBasicRepository<MidlifeContent> contentRepository,
            IHomeErrorMessageDisplayDataMapper errorMessageDisplayDataMapper,
            IAnalyticsTracker analyticsTracker,
            IBackgroundThreadDispatcher backgroundThreadDispatcher,
            IEventBus eventBus,
            AppConfiguration appConfig)
        {
            _userFeedbackBehavior = userFeedbackBehavior;
            _appUpdateBehavior = appUpdateBehavior;
            _homeChildViewModelFactory = homeChildViewModelFactory;
            _lazyResolver = lazyResolver;
            _contentRepository = contentRepository;
            _errorMessageDisplayDataMapper = errorMessageDisplayDataMapper;
            _analyticsTracker = analyticsTracker;
            _backgroundThreadDispatcher = backgroundThreadDispatcher;
            _eventBus = eventBus;
            _appConfig = appConfig;
        }

        public override void ViewIsInitializing()
        {
            base.ViewIsInitializing();

            if (_appConfig.FeatureToggles.SurveysEnabled)
            {
                _userFeedbackBehavior.ResetFeedback();
            }

            // The update check goes through the background dispatcher, which hands its result to
            // PresentUpdateOverlay.
            _backgroundThreadDispatcher.Dispatch(CheckForUpdate(), PresentUpdateOverlay);
            // A new composite is created on each initialization, so a view that initializes again
            // does not reuse one already disposed by a success event.
            _compositeDisposables = new CompositeDisposable();
            _eventBus.ConnectAsyncSequence<ContentRetrievalRequestEvent>(OnContentRetrievalRequestEvent).DisposeWith(_compositeDisposables);
            _eventBus.ConnectAsyncSequence<ContentRetrievalSuccessEvent>(OnContentRetrievalSuccessEvent).DisposeWith(_compositeDisposables);
            _eventBus.ConnectAsyncSequence<ContentRetrievalFailedEvent>(OnContentRetrievalFailedEvent).DisposeWith(_compositeDisposables);
            _quizCompletedEventSubscription = _eventBus.ConnectAsyncSequence<QuizCompletedEvent>(OnQuizCompletedEvent);
        }

        public override void ViewIsVisible()
        {
            base.ViewIsVisible();
            if (_appConfig.FeatureToggles.SurveysEnabled)
            {
                _userFeedbackBehavior.PerformUserFeedback().ConfigureAwait(false);
            }
        }

        public override void ViewWillBeCleanedUp()
        {
            base.ViewWillBeCleanedUp();
            _compositeDisposables?.Dispose();
            // Disposed separately because this subscription is not part of the composite.
            _quizCompletedEventSubscription.TryDispose();
        }

        /// <summary>
        /// Reports the page view, then shows a state based on the stored content. Available shows
        /// the home sections, Unavailable shows the error, and any other state shows loading, which
        /// the retrieval events later replace.
        /// </summary>
        public async Task SetUp()
        {
            _analyticsTracker.ReportAppState(HomeTags.HomePageTag);
            
            var content = await _contentRepository.Get<MidlifeContent>();

            switch (content.RetrievalState)
            {
                case MidlifeContentRetrievalState.Available:
                    await ShowHomeDisplayData();
                    break;
                case MidlifeContentRetrievalState.Unavailable:
                    await ShowErrorDisplayData();
                    break;
                default:
                    ShowLoading();
                    break;
            }
        }

        private async Task<UpdateCheckResult> CheckForUpdate()
        {
            await _appUpdateBehavior.CheckUpdateAvailable(MobileApp.MidlifeUkMain);
            
            // The availability check finishes first; the prompt decision then uses the configured
            // limit of launches with a pending update.
            return await _appUpdateBehavior.ShouldPromptForUpdate(_appConfig.LaunchesWithPendingUpdateLimit);
        }

        private void PresentUpdateOverlay(UpdateCheckResult updateCheckResult)
        {
            // Nothing is shown when the result reports no available update.
            if (updateCheckResult.UpdateAvailable)
            {
                var updateOverlayData = new UpdateOverlayNavigationData
                {
                    App = MobileApp.MidlifeUkMain,
                    Body = AppUpdateStrings.Body,
                    Header = AppUpdateStrings.Header,
                    ImageName = UpdateImageName,
                    NegativeActionTitle = AppUpdateStrings.NotNow,
                    NegativeActionTappedTag = HomeTags.UpdateNotificationNotNowTappedActionTag,
                    PositiveActionTitle = AppUpdateStrings.Update,
                    PositiveActionTappedTag = HomeTags.UpdateNotificationUpdateTappedActionTag,
                    PageTag = HomeTags.UpdateNotificationShownPageTag,
                };
                
                // The overlay data is encoded into a dictionary and passed along when navigating
                // to the overlay.
                SimpleNavigator.NavigateToOverlay<UpdateOverlayViewModel>(updateOverlayData.EncodeIntoDictionary());
            }
        }

        private async Task ShowErrorDisplayData()
        {
            // The loading flag is cleared before the mapper is awaited, so the spinner goes away
            // even before the error text arrives.
            IsLoadingContent = false;
            ErrorMessageDisplayData = await _errorMessageDisplayDataMapper.GetDisplayData();
        }

        private void ShowLoading() => IsLoadingContent = true;

        private async Task ShowHomeDisplayData()
        {
            IsLoadingContent = false;
            // Each call takes a fresh child view model from the factory and replaces the previous
            // one.
            DisplayDataViewModel = _homeChildViewModelFactory.GetHomeDisplayDataViewModel();

            await DisplayDataViewModel.Initialize(GetSectionFactories());

            // Raised by hand only after Initialize completes, so the view binds to a child whose
            // sections are already filled.
            await RaisePropertyChanged(() => DisplayDataViewModel);
        }

        /// <summary>
        /// Each section factory is resolved by its class name. The list order (intro, quiz card,
        /// checklist) is the order the child view model receives.
        /// </summary>
        private IList<IDisplayDataSectionFactory> GetSectionFactories() => new List<IDisplayDataSectionFactory>
        {
            _lazyResolver.Resolve<IDisplayDataSectionFactory>(nameof(MotIntroDisplayDataSectionFactory)),
            _lazyResolver.Resolve<IDisplayDataSectionFactory>(nameof(QuizCardDisplayDataSectionFactory)),
            _lazyResolver.Resolve<IDisplayDataSectionFactory>(nameof(ChecklistDisplayDataSectionFactory))
        };

        private async Task OnContentRetrievalSuccessEvent(ContentRetrievalSuccessEvent _)
        {
            // After the first success, the request, success and failure subscriptions are
            // disposed, so later retrieval events no longer change this screen. Quiz completions
            // still do.
            _compositeDisposables?.Dispose();
            await ShowHomeDisplayData();
        }

        private async Task OnContentRetrievalFailedEvent(ContentRetrievalFailedEvent _)
        {
            // The error page is reported as an app state before the error message is shown.
            _analyticsTracker.ReportAppState(HomeTags.HomeErrorPageTag);
            await ShowErrorDisplayData();
        }

        private Task OnContentRetrievalRequestEvent(ContentRetrievalRequestEvent c)
        {
            ShowLoading();
            return Task.CompletedTask;
        }

        private async Task OnQuizCompletedEvent(QuizCompletedEvent _)
        {
            // Rebuilds the home sections with a new child view model after each completed quiz.
            await ShowHomeDisplayData();
        }

        private Task GoToMore()
        {
            _analyticsTracker.ReportUserAction(HomeTags.MoreTappedActionTag);
            
            SimpleNavigator.NavigateTo<MoreViewModel>();

            return Task.CompletedTask;
        }
    }
}
