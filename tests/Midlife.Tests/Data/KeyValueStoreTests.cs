/*
 * Exercises BasicSerializingRepository over MemoryKeyValueStore. A model is written as a JSON
 * string under its type name, then read back. A stored value that is not valid JSON reads as a new
 * empty model, and the repository removes that entry.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Repositories;
using Xunit;

namespace Midlife.Tests.Data
{
    public class KeyValueStoreTests
    {
        public class Settings
        {
            public string Name { get; set; }

            public int Count { get; set; }
        }

        [Fact]
        public async Task ModelIsKeptAsJsonUnderItsTypeNameAndReadBack()
        {
            var store = new MemoryKeyValueStore();
            var repository = new BasicSerializingRepository<Settings>(store);

            Assert.True(await repository.Update(new Settings { Name = "first", Count = 3 }));

            // The key is nameof(Settings), so the nested class's short name is used, not its full
            // name.
            Assert.Contains("\"first\"", (string)store.Values[nameof(Settings)]);
            var read = await repository.Get<Settings>();
            Assert.Equal("first", read.Name);
            Assert.Equal(3, read.Count);
            Assert.True(await repository.DoesExist<Settings>());
        }

        [Fact]
        public async Task UnreadableJsonGivesANewModelAndIsDropped()
        {
            var store = new MemoryKeyValueStore();
            // Invalid JSON is placed under the key the repository reads.
            store.PutString(nameof(Settings), "{not json");
            var repository = new BasicSerializingRepository<Settings>(store);

            var read = await repository.Get<Settings>();

            Assert.NotNull(read);
            Assert.Null(read.Name);
            // After the failed read, the bad entry is gone.
            Assert.False(store.ContainsKey(nameof(Settings)));
        }
    }
}
