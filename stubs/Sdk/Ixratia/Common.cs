// Stand-in for the Ixratia telematics SDK (com.ixratia.mobile.android.common / .portal / .tripdetection) types that
// the trip bindings (parts 015, 016, 023, 027) and the framework's MyDrive components (008) name and no part binds.
// Written from those callers. No Java runs and no server is reached: a request posts no result to its callback.
using System;
using System.Collections.Generic;
using Android.Runtime;
using VendorStandIns.Support;

namespace Com.Ixratia.Mobile.Android.Common
{
    /// <summary>Who calls the portal: the app's API key and the user's account id.</summary>
    [Register("com/ixratia/mobile/android/common/Identity", DoNotGenerateAcw = true)]
    public class Identity : Java.Lang.Object
    {
        /// <summary>
        /// Both arguments are dropped and no Java Identity is created, whereas a bound constructor
        /// makes the Java object from the key and the user id.
        /// </summary>
        public Identity(string apiKey, string userId) { }
        protected Identity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    /// <summary>The outcome handed to a result callback; a Success carries its value.</summary>
    public abstract class Result : Java.Lang.Object
    {
        protected Result(Java.Lang.Object value) { Value = value; }
        protected Result(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public Java.Lang.Object Value { get; }

        public sealed class Success : Result
        {
            public Success(Java.Lang.Object value) : base(value) { }
        }

    }

    [Register("com/ixratia/mobile/android/common/ResultCallback", DoNotGenerateAcw = true)]
    public interface IResultCallback : IJavaObject, Java.Interop.IJavaPeerable
    {
        void Execute(Result result);
    }

    [Register("com/ixratia/mobile/android/common/Request", DoNotGenerateAcw = true)]
    public interface IRequest : IJavaObject, Java.Interop.IJavaPeerable { }

    public interface IFactory : IJavaObject, Java.Interop.IJavaPeerable
    {
        Java.Lang.Object Make();
    }

    public interface ITokenSigner : IJavaObject, Java.Interop.IJavaPeerable
    {
        void Sign(string unsignedToken, IResultCallback callback);
    }

    /// <summary>Where the SDK keeps its files.</summary>
    public sealed class Directories : Java.Lang.Object
    {
        public Directories(Java.IO.File root) { }
    }

    /// <summary>The SDK's start; with no telematics service here it sets nothing up.</summary>
    public static class InitializeKt
    {
        public static void Initialize(global::Android.App.Application application, Directories directories, IFactory sessionProviderFactory) { }
    }
}

namespace Com.Ixratia.Mobile.Android.Portal.Trip
{
    public abstract class SerializableService : Java.Lang.Object
    {
        protected SerializableService(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class Point : Java.Lang.Object
    {
        protected Point(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        /// <summary>
        /// These getters have no setter and no body, so on any instance they stay 0. In a binding
        /// they read the values from the Java object.
        /// </summary>
        public virtual double Latitude { get; }
        public virtual double Longitude { get; }
    }

    public class Event : Java.Lang.Object
    {
        protected Event(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public virtual double AverageSpeed { get; }
        public virtual Java.Util.Date Date { get; }
        public virtual int Duration { get; }
        public virtual double Latitude { get; }
        public virtual double Longitude { get; }
        public virtual IList<Point> Geometry { get; }
        public virtual double Speed { get; }
        public virtual double SpeedLimit { get; }
        /// <summary>
        /// Always null here, whereas a binding returns the Java event's severity.
        /// </summary>
        public virtual Java.Lang.Enum GetSeverity() => null;

        public interface IEventType : IJavaObject, Java.Interop.IJavaPeerable { }

        public sealed class CoreEventType : Java.Lang.Enum, IEventType
        {
            CoreEventType(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        }
    }

    public class TripScores : Java.Lang.Object
    {
        protected TripScores(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public virtual double Overall { get; }
        /// <summary>
        /// Always an empty dictionary, so a caller sees no sub-scores. A binding reads the trip's
        /// sub-scores from Java.
        /// </summary>
        public virtual IDictionary<ISubScoreType, Java.Lang.Double> SubScores { get; } = new Dictionary<ISubScoreType, Java.Lang.Double>();

        public interface ISubScoreType : IJavaObject, Java.Interop.IJavaPeerable { }

        public sealed class CoreSubScoreType : Java.Lang.Enum, ISubScoreType
        {
            CoreSubScoreType(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        }
    }

    public class Trip : Java.Lang.Object
    {
        protected Trip(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public virtual Java.Util.Date DateEnded { get; }
        public virtual Java.Util.Date DateStarted { get; }
        public virtual double Duration { get; }
        public virtual double Distance { get; }
        public virtual IDictionary<Event.IEventType, IList<Event>> Events { get; }
        public virtual IList<Point> Geometry { get; }
        public virtual string Id { get; }
        public virtual IList<Point> ReconstructedStartGeometry { get; }
        public virtual double Score { get; }
        public virtual TripScores Scores { get; }
        public virtual long TimeZoneOffset { get; }
        /// <summary>
        /// Always null, whereas a binding returns the trip's status from Java.
        /// </summary>
        public virtual Java.Lang.Enum GetStatus() => null;
    }
}

namespace Com.Ixratia.Mobile.Android.Portal.User
{
    [Register("com/ixratia/mobile/android/portal/user/User", DoNotGenerateAcw = true)]
    public class User : Java.Lang.Object
    {
        protected User(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    /// <summary>Activates a user on the portal; with no portal here the callback gets no result.</summary>
    public class ActivationService : Java.Lang.Object
    {
        public ActivationService(global::Com.Ixratia.Mobile.Android.Common.Identity identity) { }
        /// <summary>
        /// Returns null instead of the Java request object a binding hands back, so a caller that
        /// keeps the request gets null.
        /// </summary>
        public virtual global::Com.Ixratia.Mobile.Android.Common.IRequest Activate(string activationId, string activationCode, string email, global::Com.Ixratia.Mobile.Android.Common.IResultCallback callback) => null;
    }
}

namespace Com.Ixratia.Mobile.Android.Portal.Drivingsummary
{
    public class DrivingSummary : Java.Lang.Object
    {
        protected DrivingSummary(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public virtual Java.Util.Date DateAssessmentStarted { get; }
        public virtual double DistanceDriven { get; }
        public virtual int NumberOfTrips { get; }
        public virtual Java.Lang.Double CurrentDiscount { get; }
        public virtual Java.Lang.Double ProjectedDiscount { get; }
        public virtual Java.Lang.Double OverallScore { get; }
    }

    public class DrivingSummaryV3 : Java.Lang.Object
    {
        protected DrivingSummaryV3(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public virtual double DistanceDriven { get; }
        public virtual Java.Util.Date EndDate { get; }
        public virtual int NumberOfTrips { get; }
        public virtual Java.Lang.Long SecondsOfDriving { get; }
        public virtual Java.Util.Date StartDate { get; }
    }

    /// <summary>Fetches the driving summary from the portal; with no portal here the callback gets no result.</summary>
    public class DrivingSummaryService : Java.Lang.Object
    {
        public DrivingSummaryService(global::Com.Ixratia.Mobile.Android.Common.Identity identity) { }

        /// <summary>
        /// Returns null instead of a request object, and the filters are ignored.
        /// </summary>
        public virtual global::Com.Ixratia.Mobile.Android.Common.IRequest Fetch(ICollection<Filter> filters, global::Com.Ixratia.Mobile.Android.Common.IResultCallback callback) => null;

        public abstract class Filter : Java.Lang.Object
        {
            protected Filter() { }

            public sealed class Date : Filter
            {
                public Date(long start, long end) { }
            }
        }
    }
}

namespace Com.Ixratia.Mobile.Android.Portal.Scoring
{
    public class ScoringAggregate : Java.Lang.Object
    {
        protected ScoringAggregate(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public virtual double AverageScore { get; }
        public virtual IList<DailyScore> DailyScores { get; } = new List<DailyScore>();

        public class DailyScore : Java.Lang.Object
        {
            protected DailyScore(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
            public virtual ComponentScore Acceleration { get; }
            public virtual ComponentScore Braking { get; }
            public virtual ComponentScore Cornering { get; }
            public virtual ComponentScore Distracted { get; }
            public virtual ComponentScore Speed { get; }
        }

        public class ComponentScore : Java.Lang.Object
        {
            protected ComponentScore(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
            public virtual double Score { get; }
        }
    }

    /// <summary>Fetches scores from the portal; with no portal here the callback gets no result.</summary>
    public class ScoringService : Java.Lang.Object
    {
        public ScoringService(global::Com.Ixratia.Mobile.Android.Common.Identity identity) { }
        public virtual global::Com.Ixratia.Mobile.Android.Common.IRequest FetchDaily(long startDate, long endDate, global::Com.Ixratia.Mobile.Android.Common.IResultCallback callback) => null;
    }
}

namespace Com.Ixratia.Mobile.Android.Tripdetection
{
    [Register("com/ixratia/mobile/android/tripdetection/Feature", DoNotGenerateAcw = true)]
    public sealed class Feature : NamedJavaEnum
    {
        Feature(string name, int ordinal) : base(name, ordinal) { }
        public static Feature FeatureActivityMonitor { get; } = new("FEATURE_ACTIVITY_MONITOR", 0);
        public static Feature FeatureAwarenessApiMonitor { get; } = new("FEATURE_AWARENESS_API_MONITOR", 1);
        public static Feature FeatureGeofenceMonitor { get; } = new("FEATURE_GEOFENCE_MONITOR", 2);
    }

    [Register("com/ixratia/mobile/android/tripdetection/ExternalRecordCallback", DoNotGenerateAcw = true)]
    public interface IExternalRecordCallback : IJavaObject, Java.Interop.IJavaPeerable { }

    [Register("com/ixratia/mobile/android/tripdetection/ExternalRecordProvider", DoNotGenerateAcw = true)]
    public interface IExternalRecordProvider : IJavaObject, Java.Interop.IJavaPeerable { }

    public interface IGtaManagerWrapper : IJavaObject, Java.Interop.IJavaPeerable { }

    public interface IDataAnalyzer : IJavaObject, Java.Interop.IJavaPeerable { }

    public interface ITripController : IJavaObject, Java.Interop.IJavaPeerable { }
}
