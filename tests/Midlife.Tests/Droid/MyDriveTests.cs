/*
 * Checks that the MyDrive session signer answers the SDK's callback with a successful Result
 * holding no token, both when no session provider is registered and when the registered one
 * throws.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Droid.MyDrive;
using Bellalin.Mobile.Components.MyDrive;
using Com.Ixratia.Mobile.Android.Common;
using Xunit;

namespace Midlife.Tests.Droid
{
    public class MyDriveTests
    {
        [Fact]
        public async Task SignerAnswersTheSdkWithNoTokenWhenSessionCreationFailsOrNoProviderIsRegistered()
        {
            // The first Sign runs before any provider has been registered in this container.
            var container = DroidTestHost.CreateContainer();
            var withoutProvider = new RecordingCallback();
            new SessionTokenSigner().Sign("unsigned", withoutProvider);

            container.RegisterInstance<IMyDriveSessionProvider>(new FailingSessionProvider());
            var withFailingProvider = new RecordingCallback();
            new SessionTokenSigner().Sign("unsigned", withFailingProvider);

            foreach (var callback in new[] { withoutProvider, withFailingProvider })
            {
                // The wait is bounded, so a callback that is never called fails the test with a
                // timeout instead of hanging it.
                var result = await callback.Result.Task.WaitAsync(TimeSpan.FromSeconds(5));
                Assert.IsType<Result.Success>(result);
                Assert.True(string.IsNullOrEmpty((string)result.Value));
            }
        }

        private sealed class FailingSessionProvider : IMyDriveSessionProvider
        {
            public Task<string> CreateSession(string unsignedSessionJsonWebToken) => throw new HttpRequestException("network down");
        }

        /// <summary>
        /// Implementing a Java interface needs a Java.Lang.Object base, and TrySetResult keeps a
        /// second call from throwing.
        /// </summary>
        private sealed class RecordingCallback : Java.Lang.Object, IResultCallback
        {
            public TaskCompletionSource<Result> Result { get; } = new TaskCompletionSource<Result>();

            public void Execute(Result result) => Result.TrySetResult(result);
        }
    }
}
