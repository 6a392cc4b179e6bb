using System;
using System.Linq;
using Bellalin.Mobile.Components.Data;
using Bellalin.Mobile.Components.Data.KeyValue.Droid;
using Xunit;
using KeyValueModule = Bellalin.Mobile.Components.Data.KeyValue.Droid.Injection.Module.Module;

namespace Midlife.Tests.Droid
{
    public class SharedPreferencesStoreTests
    {
        /// <summary>
        /// The stand-in keeps one default preferences file for the process, so each test starts
        /// by emptying it.
        /// </summary>
        public SharedPreferencesStoreTests()
        {
            DroidTestHost.StartAndroid();
            new SharedPreferencesStore().RemoveAll();
        }

        [Fact]
        public void ValuesPutThroughTheContainersStoreAreReadBackByAnotherStore()
        {
            var container = DroidTestHost.CreateContainer(new KeyValueModule());
            var store = container.Resolve<IKeyValueStore>();
            var date = new DateTime(2026, 12, 13, 22, 0, 0);

            Assert.IsType<SharedPreferencesStore>(store);
            Assert.True(store.PutString("name", "Sam"));
            Assert.True(store.PutBool("onboarded", true));
            Assert.True(store.PutInt("logins", 3));
            Assert.True(store.PutFloat("score", 7.5f));
            Assert.True(store.PutDateTime("seen", date));
            Assert.True(store.PutStringArray("topics", new[] { "money", "health" }));

            var other = new SharedPreferencesStore();
            Assert.Equal("Sam", other.GetString("name", null));
            Assert.True(other.GetBool("onboarded", false));
            Assert.Equal(3, other.GetInt("logins", 0));
            Assert.Equal(7.5f, other.GetFloat("score", 0f));
            Assert.Equal(date, other.GetDateTime("seen", DateTime.MinValue));
            Assert.Equal(new[] { "health", "money" }, other.GetStringArray("topics", null).Order());
        }

        [Fact]
        public void RemovedAndMissingKeysGiveTheDefaults()
        {
            var store = new SharedPreferencesStore();
            var fallback = new DateTime(2000, 1, 1);
            store.PutString("name", "Sam");
            store.PutDateTime("seen", DateTime.Now);

            Assert.True(store.Remove("name"));
            Assert.True(store.Remove("seen"));

            Assert.False(store.ContainsKey("name"));
            Assert.Equal("none", store.GetString("name", "none"));
            Assert.Equal(fallback, store.GetDateTime("seen", fallback));
            Assert.Null(store.GetStringArray("topics", null));
        }
    }
}
