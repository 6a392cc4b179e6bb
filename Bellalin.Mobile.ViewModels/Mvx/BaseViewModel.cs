/*
 * Base for all screens: it turns view lifecycle callbacks into ViewLifeCycleEvent messages on the
 * event bus, each carrying the screen's navigation data and analytics context. Navigation data is
 * a string dictionary, decoded into typed contexts on demand; its NavigationType key marks pushed
 * screens. Disposables attached during the screen's life are released at cleanup. Services come
 * from InjectInto properties and from the static app container, whose absence silently skips
 * publishing and record saving.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection;
using Container = Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Timer;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.TransientNotification;
using Bellalin.Mobile.ViewModels.Mvx.BottomNavigation;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.ViewModels.Navigation.Data;
using MvvmCross.ViewModels;

namespace Bellalin.Mobile.ViewModels.Mvx
{
    public abstract class BaseViewModel : MvxViewModel, IBaseViewModel, IViewLifecycleMonitor
    {
        [InjectInto]
        public virtual ISimpleNavigator SimpleNavigator { get; set; }

        [InjectInto]
        public virtual ISimplePopupPresenter SimplePopupPresenter { get; set; }

        [InjectInto]
        public virtual ITransientNotificationPresenter TransientNotificationPresenter { get; set; }

        [InjectInto]
        public virtual INavigationMonitor NavigationMonitor { get; set; }

        [InjectInto]
        public virtual ISessionTimer SessionTimer { get; set; }

        /// <summary>
        /// Collects subscriptions passed to AttachToLifeTime and is disposed in
        /// ViewWillBeCleanedUp.
        /// </summary>
        protected CompositeDisposable LifeTimeDisposables { get; } = new CompositeDisposable();

        /// <summary>
        /// Extra key/value pairs sent with every lifecycle event; one value per key, and later
        /// additions replace earlier ones.
        /// </summary>
        private readonly IDictionary<string, object> _analyticsContext = new Dictionary<string, object>();

        private IDictionary<string, string> _navigationData;

        public IDictionary<string, string> NavigationData
        {
            get { return _navigationData; }
            // For Dictionary instances equality is by reference, so PropertyChanged fires only
            // when a different dictionary is assigned; editing the same one in place raises
            // nothing.
            set { SetProperty(ref _navigationData, value); }
        }

        public Type ParentViewModelType { get; set; }

        /// <summary>
        /// True for NavigationHubViewModel and any subclass of it.
        /// </summary>
        private bool IsTabbedViewModel => typeof(NavigationHubViewModel).IsAssignableFrom(GetType());

        public void AttachToLifeTime(IDisposable disposable)
        {
            if (disposable != null)
                LifeTimeDisposables.Add(disposable);
        }

        public virtual void ViewIsInitializing()
        {
            // A pushed screen that is not a hub clears the current tab name first, so its
            // Initialized event reports no tab until something sets it again.
            if (GetViewNavigationType() == ViewNavigationType.Push && !IsTabbedViewModel)
                NavigationMonitor.CurrentTabName = null;

            ReportViewLifeCycleEvent(ViewLifeCycleStage.Initialized);
            
            // Stores this screen's type and navigation data as the last completed navigation; the
            // update task is not awaited, and a missing container or repository skips it.
            Container.AppContainerProxy.Instance?.GetInstance<IBasicRepository<LastCompletedNavigationRecord>>()
                ?.Update(new LastCompletedNavigationRecord
                {
                    ViewModelType = GetType(),
                    NavigationData = NavigationData
                }).ConfigureAwait(false);
        }

        public virtual void ViewIsAppearing()
            => ReportViewLifeCycleEvent(ViewLifeCycleStage.Appearing);

        public virtual void ViewIsDisappearing()
            => ReportViewLifeCycleEvent(ViewLifeCycleStage.Disappearing);

        public virtual void ViewIsVisible()
        {
            ReportViewLifeCycleEvent(ViewLifeCycleStage.Visible);
           
            // The hook runs only when a session timer is injected and reports an active session;
            // otherwise only the Visible event is sent.
            if (SessionTimer != null && SessionTimer.IsSessionActive())
            {
                ViewIsVisibleAndSessionActive();
            }
        }

        public virtual void ViewIsVisibleAndSessionActive()
        {
        }

        public virtual void ViewHasReceivedInteraction()
            => ReportViewLifeCycleEvent(ViewLifeCycleStage.InteractionReceived);

        public virtual void ViewIsNoLongerVisible()
            => ReportViewLifeCycleEvent(ViewLifeCycleStage.NoLongerVisible);

        public virtual void ViewWillBeCleanedUp()
            => LifeTimeDisposables.TryDispose();

        public virtual void NavigationDataChanged()
        {
        }

        private void ReportViewLifeCycleEvent(ViewLifeCycleStage lifeCycleStage)
        {
            // The event carries type name, navigation data, stage, current tab, hub flag,
            // navigation type, parent type name and analytics context; a null NavigationMonitor or
            // ParentViewModelType gives null fields.
            Container.AppContainerProxy.Instance?.GetInstance<IEventBusPublisher>()
                ?.PublishEvent(new ViewLifeCycleEvent(GetType().Name, NavigationData, lifeCycleStage, NavigationMonitor?.CurrentTabName, IsTabbedViewModel, GetViewNavigationType(), ParentViewModelType?.Name, _analyticsContext));
        }

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // Returns true and raises PropertyChanged for the calling member only when the default
            // comparer sees a difference; equal values leave storage untouched.
            var changed = !EqualityComparer<T>.Default.Equals(storage, value);
            if (changed)
            {
                storage = value;
                RaisePropertyChanged(propertyName);
            }

            return changed;
        }

        private ViewNavigationType GetViewNavigationType()
        {
            // Unknown when data is null, the key is missing, or the value does not convert.
            var viewNavigationType = ViewNavigationType.Unknown;

            if (NavigationData?.ContainsKey("NavigationType") ?? false)
            {
                viewNavigationType = NavigationData["NavigationType"].ConvertToEnum(ViewNavigationType.Unknown);
            }

            return viewNavigationType;
        }

        protected virtual TContext GetNavigationContext<TContext>() where TContext : new()
        {
            // Null navigation data yields a new default TContext instead of null; each call
            // decodes afresh, with no caching.
            return (NavigationData != null) ? NavigationData.DecodeFromDictionary<TContext>() : new TContext();
        }

        protected virtual void AddAnalyticsContext(string key, object value) => SafeAddToAnalyticsContext(key, value);
        
        protected void AddAnalyticsContext(IDictionary<string, object> context)
        {
            // A null dictionary is ignored; entries are merged one by one, overwriting existing
            // keys.
            if (context != null)
            {
                foreach (var item in context)
                {
                    SafeAddToAnalyticsContext(item.Key, item.Value);
                }
            }
        }
        /// <summary>
        /// Remove then Add makes this an upsert: adding "screen" twice keeps only the second value,
        /// with no duplicate-key exception.
        /// </summary>
        private void SafeAddToAnalyticsContext(string key, object value)
        {
            _analyticsContext.Remove(key);
            _analyticsContext.Add(key, value);
        }
    }
}
