/*
 * Wraps the callback-based native SDK services for trips, driving summaries and daily scoring in
 * async methods that return app models. Each public method builds a new service from the shared
 * identity provider and creates a TaskCompletionSource. It hands the service a private callback
 * object that maps the native result with the injected mapper and completes that source. The
 * method then awaits the source through a continuation bound to the caller's cancellation token.
 * The callbacks only ever set results, so a failed or empty native result reaches the caller as an
 * empty list or null, not as an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Acr.Collections;
using Android.Runtime;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Extensions.Droid;
using Bellalin.Mobile.Components.MyDrive;
using Bellalin.Mobile.Models.MyDrive;
using Com.Ixratia.Mobile.Android.Common;
using Com.Ixratia.Mobile.Android.Portal.Drivingsummary;
using Com.Ixratia.Mobile.Android.Portal.Scoring;
using Com.Ixratia.Mobile.Android.Portal.Trip;
using Java.Interop;
using Java.Util;
using static Com.Ixratia.Mobile.Android.Portal.Drivingsummary.DrivingSummaryService;
using static Com.Ixratia.Mobile.Android.Portal.Trip.TripService;
using Date = Java.Util.Date;

namespace Bellalin.Mobile.Components.Droid.MyDrive
{
    public class DroidMyDriveDataComponent : IMyDriveDataComponent
    {
        /// <summary>
        /// Created in the constructor rather than injected, and shared by every call; each call
        /// reads Identity again when it builds its service.
        /// </summary>
        private readonly IdentityProvider _identityProvider;
        private readonly INativeDrivingSummaryDeprecatedMapper<Com.Ixratia.Mobile.Android.Portal.Drivingsummary.DrivingSummary> _nativeDrivingSummaryDeprecatedMapper;
        private readonly INativeScoringAverageMapper<ScoringAggregate> _nativeScoringAverageMapper;
        private readonly INativeTripMapper<Com.Ixratia.Mobile.Android.Portal.Trip.Trip> _nativeTripMapper;

        public DroidMyDriveDataComponent(INativeDrivingSummaryDeprecatedMapper<Com.Ixratia.Mobile.Android.Portal.Drivingsummary.DrivingSummary> nativeDrivingSummaryDeprecatedMapper,
                                         INativeScoringAverageMapper<ScoringAggregate> nativeScoringAverageMapper,
                                         INativeTripMapper<Com.Ixratia.Mobile.Android.Portal.Trip.Trip> nativeTripMapper)
        {
            _nativeDrivingSummaryDeprecatedMapper = nativeDrivingSummaryDeprecatedMapper;
            _nativeScoringAverageMapper = nativeScoringAverageMapper;
            _nativeTripMapper = nativeTripMapper;
            _identityProvider = new IdentityProvider();
        }

        public async Task<IList<MyDriveTrip>> GetTrips(CancellationToken cancellationToken,
                                                       DateRange range = null,
                                                       IList<AdditionalTripData> additionalData = null)
        {
            // A new service is built per call so it picks up the identity current at that moment.
            var tripService = new TripService(_identityProvider.Identity);
            var taskCompletionSource = new TaskCompletionSource<IList<MyDriveTrip>>();

            // The date filter is always present (see CreateDateFilter). The expansions ask the SDK
            // to include extra trip data. The callback completes taskCompletionSource whenever the
            // SDK invokes it.
            tripService.FetchAll(CreateDateFilter(range),
                                 CreateExpansionCollection(additionalData),
                                 new FetchAllCallback(_nativeTripMapper, taskCompletionSource));

            // The token cancels only the continuation: if it fires before the callback, awaiting
            // throws TaskCanceledException, but the native fetch is not stopped and its later
            // result is discarded. GetAwaiter().GetResult() returns the result without wrapping it
            // in an AggregateException.
            return await taskCompletionSource.Task.ContinueWith(t => t.GetAwaiter().GetResult(), cancellationToken);
        }

        public async Task<MyDriveTrip> GetTrip(string tripId,
                                               CancellationToken cancellationToken,
                                               IList<AdditionalTripData> additionalData = null)
        {
            var tripService = new TripService(_identityProvider.Identity);
            var taskCompletionSource = new TaskCompletionSource<MyDriveTrip>();

            // The trip is fetched by id with the same expansion rules as GetTrips. There is no
            // date filter here.
            tripService.Fetch(tripId,
                              CreateExpansionCollection(additionalData),
                              new FetchCallback(_nativeTripMapper, taskCompletionSource));

            // Resolves to null when the SDK does not report success with a Trip value.
            // Cancellation behaves as in GetTrips.
            return await taskCompletionSource.Task.ContinueWith(t => t.GetAwaiter().GetResult(), cancellationToken);
        }

        public async Task<MyDriveDrivingSummaryDeprecated> GetDrivingSummaryDeprecated(CancellationToken cancellationToken,
                                                                                       DateRange range = null)
        {
            var drivingSummaryService = new DrivingSummaryService(_identityProvider.Identity);
            var taskCompletionSource = new TaskCompletionSource<MyDriveDrivingSummaryDeprecated>();

            // With a null range this list stays empty, so the summary is unfiltered by date. This
            // differs from trip queries, which always get a date filter.
            ICollection<DrivingSummaryService.Filter> filters = new List<DrivingSummaryService.Filter>();

            if(range != null)
            {
                // Java Date treats its argument as milliseconds since the epoch and .Time returns
                // that same value. The filter therefore receives the UtcToUnix result as a long
                // rather than a Date object.
                long startDate = new Date(range.StartDate.UtcToUnix()).Time;
                long endDate = new Date(range.EndDate.UtcToUnix()).Time;
                filters.Add(new DrivingSummaryService.Filter.Date(startDate, endDate));
            }

            // The callback resolves to null both on failure and when the summary counts zero
            // trips.
            drivingSummaryService.Fetch(filters, new DrivingSummaryDeprecatedCallback(_nativeDrivingSummaryDeprecatedMapper,
                                                                                      taskCompletionSource));

            return await taskCompletionSource.Task.ContinueWith(t => t.GetAwaiter().GetResult(),
                                                                cancellationToken);
        }

        public async Task<MyDriveScoringAverage> GetScoringAverage(CancellationToken cancellationToken,
                                                                   DateRange range)
        {
            // The range is required here, and both bounds are checked before any service is
            // created or request started.
            Throw.IfNull(range.StartDate, nameof(range.StartDate));
            Throw.IfNull(range.EndDate, nameof(range.EndDate));
            var scoringService = new ScoringService(_identityProvider.Identity);
            var taskCompletionSource = new TaskCompletionSource<MyDriveScoringAverage>();

            long startDate = new Date(range.StartDate.UtcToUnix()).Time;
            long endDate = new Date(range.EndDate.UtcToUnix()).Time;

            // FetchDaily takes raw epoch-millisecond longs, built the same way as the driving
            // summary filter.
            scoringService.FetchDaily(startDate, endDate, new ScoringAverageCallback(_nativeScoringAverageMapper, taskCompletionSource));

            return await taskCompletionSource.Task.ContinueWith(t => t.GetAwaiter().GetResult(), cancellationToken);
        }

        /// <summary>
        /// Trip queries always carry exactly one date filter; without a range it spans
        /// DateTime.MinValue to DateTime.UtcNow.
        /// </summary>
        private static ICollection<TripService.Filter> CreateDateFilter(DateRange dateRange)
        {
            ICollection<TripService.Filter> filterCollection = new List<TripService.Filter>();
            Date startDate;
            Date endDate;

            if(dateRange == null)
            {
                // Default for time range header for now.
                startDate = new Date(DateTime.MinValue.UtcToUnix());
                // DateTime.UtcNow is UTC, like the other bounds passed through UtcToUnix.
                endDate = new Date(DateTime.UtcNow.UtcToUnix());
            }
            else
            {
                startDate = new Date(dateRange.StartDate.UtcToUnix());
                endDate = new Date(dateRange.EndDate.UtcToUnix());
            }

            // Unlike the driving summary filter, the trip filter is built from Date objects rather
            // than longs.
            filterCollection.Add(new TripService.Filter.Date(startDate, endDate));
            return filterCollection;
        }

        /// <summary>
        /// Translates requested extras into SDK expansions in input order, without removing
        /// duplicates. For example, [Scoring, Events, Events] yields [Scores, Events, Events].
        /// Values other than the three handled cases add nothing.
        /// </summary>
        private static ICollection<Expansion> CreateExpansionCollection(IList<AdditionalTripData> additionalTripData)
        {
            ICollection<Expansion> expansionCollection = new List<Expansion>();

            // Covers the default null argument as well as an empty list, both of which request no
            // expansions.
            if(additionalTripData.IsNullOrEmpty())
            {
                return expansionCollection;
            }

            foreach(AdditionalTripData tripData in additionalTripData)
            {
                switch(tripData)
                {
                    case AdditionalTripData.Events:
                        expansionCollection.Add(Expansion.Events);
                        break;
                    case AdditionalTripData.Geometry:
                        expansionCollection.Add(Expansion.Geometry);
                        break;
                    case AdditionalTripData.Scoring:
                        expansionCollection.Add(Expansion.Scores);
                        break;
                }
            }

            return expansionCollection;
        }

        /// <summary>
        /// Deriving from Java.Lang.Object lets the managed instance be handed to Java as an
        /// IResultCallback. It carries the mapper and completion source because the SDK passes only
        /// the Result.
        /// </summary>
        private sealed class FetchAllCallback : Java.Lang.Object, IResultCallback
        {
            private readonly INativeTripMapper<Com.Ixratia.Mobile.Android.Portal.Trip.Trip> _nativeTripMapper;
            private readonly TaskCompletionSource<IList<MyDriveTrip>> _taskCompletionSource;

            public FetchAllCallback(INativeTripMapper<Com.Ixratia.Mobile.Android.Portal.Trip.Trip> nativeTripMapper,
                                    TaskCompletionSource<IList<MyDriveTrip>> taskCompletionSource)
            {
                _nativeTripMapper = nativeTripMapper;
                _taskCompletionSource = taskCompletionSource;
            }

            public void Execute(Result result)
            {
                // Anything other than a successful result holding a JavaList ends in an empty
                // list. Callers therefore cannot tell a failed fetch from a period with no trips.
                if(result is Result.Success && result.Value is JavaList tripList)
                {
                    var nativeTrips = tripList.ToArray();
                    // Each list element is cast to a native Trip before mapping, so the list is
                    // expected to contain only trips.
                    var trips = nativeTrips.Select(nativeTrip => _nativeTripMapper.GetTrip((Com.Ixratia.Mobile.Android.Portal.Trip.Trip)nativeTrip)).ToList();
                    // TrySetResult does not throw if the source was already completed, so only the
                    // first invocation's result is kept.
                    _taskCompletionSource.TrySetResult(trips);
                }
                else
                {
                    _taskCompletionSource.TrySetResult(new List<MyDriveTrip>());
                }
            }
        }

        /// <summary>
        /// Single-trip counterpart of FetchAllCallback, resolving to one mapped trip or null.
        /// </summary>
        private sealed class FetchCallback : Java.Lang.Object, IResultCallback
        {
            private readonly INativeTripMapper<Com.Ixratia.Mobile.Android.Portal.Trip.Trip> _nativeTripMapper;
            private readonly TaskCompletionSource<MyDriveTrip> _taskCompletionSource;

            public FetchCallback(INativeTripMapper<Com.Ixratia.Mobile.Android.Portal.Trip.Trip> nativeTripMapper,
                                 TaskCompletionSource<MyDriveTrip> taskCompletionSource)
            {
                _nativeTripMapper = nativeTripMapper;
                _taskCompletionSource = taskCompletionSource;
            }

            public void Execute(Result result)
            {
                // A success whose value is not a native Trip is treated like a failure.
                if(result is Result.Success && result.Value is Com.Ixratia.Mobile.Android.Portal.Trip.Trip trip)
                {
                    _taskCompletionSource.TrySetResult(_nativeTripMapper.GetTrip(trip));
                }
                else
                {
                    _taskCompletionSource.TrySetResult(null);
                }
            }
        }

        /// <summary>
        /// Maps a driving summary only when it contains trips; every other outcome resolves to
        /// null.
        /// </summary>
        private sealed class DrivingSummaryDeprecatedCallback : Java.Lang.Object, IResultCallback
        {
            private readonly INativeDrivingSummaryDeprecatedMapper<Com.Ixratia.Mobile.Android.Portal.Drivingsummary.DrivingSummary> _nativeDrivingSummaryDeprecatedMapper;
            private readonly TaskCompletionSource<MyDriveDrivingSummaryDeprecated> _taskCompletionSource;

            public DrivingSummaryDeprecatedCallback(INativeDrivingSummaryDeprecatedMapper<Com.Ixratia.Mobile.Android.Portal.Drivingsummary.DrivingSummary> nativeDrivingSummaryMapper,
                                         TaskCompletionSource<MyDriveDrivingSummaryDeprecated> taskCompletionSource)
            {
                _nativeDrivingSummaryDeprecatedMapper = nativeDrivingSummaryMapper;
                _taskCompletionSource = taskCompletionSource;
            }

            public void Execute(Result result)
            {
                if(result is Result.Success && result.Value is Com.Ixratia.Mobile.Android.Portal.Drivingsummary.DrivingSummary drivingSummary)
                {
                    // A summary with zero trips is reported as null, the same as a failed fetch,
                    // so callers see no summary for an empty period.
                    if(drivingSummary.NumberOfTrips != 0)
                    {
                        _taskCompletionSource.TrySetResult(_nativeDrivingSummaryDeprecatedMapper.GetDrivingSummary(drivingSummary));
                    }
                    else
                    {
                        _taskCompletionSource.TrySetResult(null);
                    }
                }
                else
                {
                    _taskCompletionSource.TrySetResult(null);
                }
            }
        }

        /// <summary>
        /// Resolves to the mapped scoring average, or to null when there is no data or the fetch
        /// fails.
        /// </summary>
        private sealed class ScoringAverageCallback : Java.Lang.Object, IResultCallback
        {
            private readonly INativeScoringAverageMapper<ScoringAggregate> _nativeScoringAverageMapper;
            private readonly TaskCompletionSource<MyDriveScoringAverage> _taskCompletionSource;

            public ScoringAverageCallback(INativeScoringAverageMapper<ScoringAggregate> nativeScoringAverageMapper,
                                          TaskCompletionSource<MyDriveScoringAverage> taskCompletionSource)
            {
                _nativeScoringAverageMapper = nativeScoringAverageMapper;
                _taskCompletionSource = taskCompletionSource;
            }

            public void Execute(Result result)
            {
                if(result is Result.Success && result.Value is ScoringAggregate scoringAggregate)
                {
                    // An aggregate without daily scores yields null instead of being passed to the
                    // mapper.
                    if(!scoringAggregate.DailyScores.IsEmpty())
                    {
                        _taskCompletionSource.TrySetResult(_nativeScoringAverageMapper.GetScoringAverage(scoringAggregate));
                    }
                    else
                    {
                        _taskCompletionSource.TrySetResult(null);
                    }
                }
                else
                {
                    _taskCompletionSource.TrySetResult(null);
                }
            }
        }
    }
}
