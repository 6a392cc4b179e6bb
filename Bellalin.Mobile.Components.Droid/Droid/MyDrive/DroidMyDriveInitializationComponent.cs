/*
 * Sets up the native SDK and its trip manager, in this order. First it initializes the SDK with
 * the application context, a storage folder under the app's internal directory and a session
 * provider factory. It then configures the DsTripManager singleton with a record provider,
 * detection features, notifications built from the injected factory and sensor telemetry. Finally
 * it starts the file uploader.
 */
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Components.MyDrive;
using Bellalin.Mobile.Components.Resource.Writer;
using Bellalin.Mobile.Models.MyDrive;
using Com.Draretix.Android.Trips;
using Com.Ixratia.Mobile.Android.Common;
using Com.Ixratia.Mobile.Android.Distracteddriving;
using Android.App;
using Bellalin.Mobile.Repositories;
using Com.Ixratia.Mobile.Android.Tripdetection;
using Java.IO;

namespace Bellalin.Mobile.Components.Droid.MyDrive
{
    public class DroidMyDriveInitializationComponent : IMyDriveInitializationComponent
    {
        private readonly IResourceWriter _resourceWriter;
        private readonly IMyDriveTripNotificationFactory _myDriveTripNotificationFactory;

        public DroidMyDriveInitializationComponent(IResourceWriter resourceWriter,
                                                   IMyDriveTripNotificationFactory myDriveTripNotificationFactory)
        {
            _resourceWriter = resourceWriter;
            _myDriveTripNotificationFactory = myDriveTripNotificationFactory;
        }

        public void Initialize()
        {
            var path = _resourceWriter.GetInternalDirectoryPath();

            // The cast requires the process-wide Context to be the Application instance itself.
            var androidApplicationContext = (Android.App.Application)Android.App.Application.Context;

            var factory = new SessionProviderFactory();
            // The SDK keeps its files in the "ims/sdk" subfolder of the path supplied by the
            // resource writer.
            InitializeKt.Initialize(androidApplicationContext,
                                    new Directories(new File(path, "ims/sdk")),
                                    factory);

            // Adapts the app's notification factory to the form the native trip manager accepts.
            var tripNotificationFactory = new TripNotificationFactory(_myDriveTripNotificationFactory);
            // The accelerometer, gravity, gyroscope, magnetometer and user acceleration streams
            // are sampled at OneHz. GPS and speed are given without a rate.
            DsTripManager.Instance.InitializeTripManager(androidApplicationContext, new DsTripManager.Builder()
                .AddTripProviders(new DistractedDrivingRecordProvider(androidApplicationContext))
                .SetTripFeatures(new Feature[]
                 {
                     Feature.FeatureActivityMonitor,
                     Feature.FeatureAwarenessApiMonitor,
                     Feature.FeatureGeofenceMonitor,
                 })
                .SetTripNotification(tripNotificationFactory)
                .SetTripTelemetry(new TelemetryEvent[]
                 {
                     TelemetryEvent.ACCELEROMETER(SamplingRate.OneHz),
                     TelemetryEvent.Gps,
                     TelemetryEvent.GRAVITY(SamplingRate.OneHz),
                     TelemetryEvent.GYROSCOPE(SamplingRate.OneHz),
                     TelemetryEvent.MAGNETOMETER(SamplingRate.OneHz),
                     TelemetryEvent.Speed,
                     TelemetryEvent.USER_ACCELERATION(SamplingRate.OneHz)
                 }));

            // Gets its own new IdentityProvider instance, separate from any other component's.
            DsTripManager.Instance.InitializeFileUploader((Android.App.Application)Android.App.Application.Context, new IdentityProvider());
        }
    }
}
