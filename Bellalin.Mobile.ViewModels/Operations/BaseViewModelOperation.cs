/*
 * Gives view-model operations a shared base that lets them raise property changes on a containing
 * view model and ties their event-bus subscriptions to the operation's lifetime. The container
 * fills EventBus and MainThreadComponent through the InjectInto properties. ContainingViewModel
 * must then be set before SubscribeToEvent is called. Every subscription lands in
 * LifeTimeDisposables and ends when Dispose runs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.ViewModels.Attributes;
using Bellalin.Mobile.ViewModels.Mvx;
using MvvmCross.ViewModels;
using System.Reactive.Disposables;

namespace Bellalin.Mobile.ViewModels.Operations
{
    [ExcludeFromIntegrationCoverage]
    public abstract class BaseViewModelOperation : IViewModelOperation, IDisposable
    {
        [InjectInto]
        public IEventBus EventBus { get; set; }

        [InjectInto]
        public IMainThreadComponent MainThreadComponent { get; set; }

        /// <summary>
        /// Collects every event-bus subscription made by SubscribeToEvent, so disposing it in
        /// Dispose ends them all at once.
        /// </summary>
        protected CompositeDisposable LifeTimeDisposables { get; } = new CompositeDisposable();

        BaseViewModel _containingViewModel;

        /// <summary>
        /// You must set ContainingViewModel after constructing the operation!
        /// </summary>
        public BaseViewModel ContainingViewModel
        {
            // Assigning a non-null view model calls its AttachToLifeTime with this operation;
            // assigning null only clears the reference.
            set
            {
                _containingViewModel = value;

                if (_containingViewModel != null)
                {
                    _containingViewModel.AttachToLifeTime(this);
                }
            }
            get { return _containingViewModel; }
        }

        public void Dispose() => LifeTimeDisposables.Dispose();

        protected void RaisePropertyChangedForContainingViewModel([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            ContainingViewModel?.RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// The change is raised only when the default equality comparer sees a difference, so
        /// writing the same value again, such as null over null, fires nothing. The field is still
        /// updated when there is no containing view model.
        /// </summary>
        protected void SetPropertyIfChanged<T>(T newValue, ref T oldValue, string propertyName)
        {
            if (!EqualityComparer<T>.Default.Equals(newValue, oldValue))
            {
                oldValue = newValue;
                ContainingViewModel?.RaisePropertyChanged(propertyName);
            }
        }

        /// <summary>
        /// Throws rather than subscribing without a containing view model; a null handler is
        /// ignored without error.
        /// </summary>
        protected void SubscribeToEvent<TEvent>(Func<TEvent, Task> handler)
            where TEvent : class
        {
            if (ContainingViewModel != null)
            {
                if (handler != null)
                {
                    EventBus.ConnectAsyncSequence(handler)
                        .DisposeWith(LifeTimeDisposables);
                }
            }
            else
            {
                throw new InvalidOperationException(
                    "Attempting to subscribe to an event while ContainingViewModel is null. " +
                    "This will cause event subscriptions to be leaked, ensure ContainingViewModel is set before interacting with the operation.");
            }
        }
    }
}
