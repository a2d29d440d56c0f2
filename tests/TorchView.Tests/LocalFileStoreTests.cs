/*
 * Tests LocalFileStore in a temporary folder that holds the save to be versioned and a store
 * subfolder; Dispose deletes both. Each test opens a second store over the same folder to check
 * that the index on disk holds what the first store wrote.
 */
using System;
using System.IO;
using System.Linq;
using TorchView.Store;
using Xunit;

namespace TorchView.Tests
{
    public class LocalFileStoreTests : IDisposable
    {
        readonly string _Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string _Save;
        readonly string _StoreFolder;

        public LocalFileStoreTests()
        {
            Directory.CreateDirectory(_Folder);
            _Save = Path.Combine(_Folder, "hero.svt");
            _StoreFolder = Path.Combine(_Folder, "store");
        }

        public void Dispose()
        {
            Directory.Delete(_Folder, true);
        }

        /// <summary>
        /// Stores the save twice with different contents, giving version 1 "first" and version 2
        /// "second".
        /// </summary>
        LocalFileStore StoreTwoVersions()
        {
            var store = new LocalFileStore(_StoreFolder);
            File.WriteAllText(_Save, "one");
            store.Store(_Save, "first");
            File.WriteAllText(_Save, "two");
            store.Store(_Save, "second");
            return store;
        }

        [Fact]
        public void VersionsAndCommentsLastForANewStoreOverTheSameFolder()
        {
            var store = StoreTwoVersions();
            store.UpdateComments(store.Get(_Save).First(), "renamed");
            // Deleting the original shows that the store keeps its versions without the file.
            File.Delete(_Save);

            var reopened = new LocalFileStore(_StoreFolder);
            Assert.Equal(new[] { _Save }, reopened.Select(g => g.Key));
            Assert.Equal(new[] { "1 renamed", "2 second" }, reopened.Get(_Save).Select(b => b.Version + " " + b.Comments));
        }

        [Fact]
        public void DeleteRemovesOnlyThatVersionAndDownloadWritesAVersionBack()
        {
            var store = StoreTwoVersions();
            // First is version 1, since Get keeps the order in which versions were added.
            store.Delete(store.Get(_Save).First());

            var second = new LocalFileStore(_StoreFolder).Get(_Save).Single();
            Assert.Equal(2, second.Version);
            File.WriteAllText(_Save, "three");
            // Uses the first store with the reopened store's backup; Download finds the copy from
            // Filename and Version alone.
            store.Download(second, _Save);
            Assert.Equal("two", File.ReadAllText(_Save));
        }
    }
}
