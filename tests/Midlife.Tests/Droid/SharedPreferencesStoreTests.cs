/*
 * Checks that a value written through the key-value store the container resolves is read back by a
 * SharedPreferencesStore created directly, so both use the same preferences.
 */
using Bellalin.Mobile.Components.Data;
using Bellalin.Mobile.Components.Data.KeyValue.Droid;
using Xunit;
using KeyValueModule = Bellalin.Mobile.Components.Data.KeyValue.Droid.Injection.Module.Module;

namespace Midlife.Tests.Droid
{
    public class SharedPreferencesStoreTests
    {
        [Fact]
        public void AValuePutThroughTheContainersStoreIsReadBackByAnotherStore()
        {
            DroidTestHost.StartAndroid();
            var store = DroidTestHost.CreateContainer(new KeyValueModule()).Resolve<IKeyValueStore>();

            Assert.True(store.PutString("name", "Sam"));

            Assert.Equal("Sam", new SharedPreferencesStore().GetString("name", null));
        }
    }
}
