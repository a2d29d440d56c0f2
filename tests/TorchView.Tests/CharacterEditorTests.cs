/*
 * Tests the character editor's services against saves built by SaveFile in a fresh temporary
 * folder. The constructor creates that folder and Dispose deletes it with its contents; xUnit
 * makes a new instance for each test.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TorchView.CharacterEditor;
using TorchView.CharacterEditor.Services;
using Xunit;

namespace TorchView.Tests
{
    public class CharacterEditorTests : IDisposable
    {
        readonly string _Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public CharacterEditorTests()
        {
            Directory.CreateDirectory(_Folder);
        }

        public void Dispose()
        {
            Directory.Delete(_Folder, true);
        }

        [Fact]
        public void GamesProviderListsTheSavesOfItsFolderAndReloadPicksUpANewOne()
        {
            File.WriteAllBytes(Path.Combine(_Folder, "alice.svt"), SaveFile.Write("Alice"));
            // The text file sits beside the save to show that the provider reads only files under
            // the save wildcard.
            File.WriteAllText(Path.Combine(_Folder, "notes.txt"), "not a save");
            var provider = new GamesProvider(_Folder);
            Assert.Equal(new[] { "Alice" }, provider.Games.Select(g => g.ToString()));

            File.WriteAllBytes(Path.Combine(_Folder, "bob.svt"), SaveFile.Write("Bob"));
            provider.Reload();
            // Sorted because Directory.GetFiles does not promise an order.
            Assert.Equal(new[] { "Alice", "Bob" }, provider.Games.Select(g => g.ToString()).OrderBy(n => n));
        }

        [Fact]
        public void GameExporterWritesTheGameAsXml()
        {
            var filename = Path.Combine(_Folder, "Hero.xml");
            new GameExporter().Export(SaveFile.Read(SaveFile.Write()), filename);

            // Elements are matched by local name because DataContractSerializer writes them in its
            // own namespace.
            var character = XDocument.Load(filename).Root.Elements().Single(e => e.Name.LocalName == "MainCharacter");
            Func<string, string> value = name => character.Elements().Single(e => e.Name.LocalName == name).Value;
            Assert.Equal("Hero", value("Name"));
            // 999 is the gold value SaveFile writes at the end of its third block.
            Assert.Equal("999", value("Gold"));
        }

        [Fact]
        public void PropertyViewModelShowsACollectionAsItsCountWithIndexedItemsAndAClassAsItsProperties()
        {
            var properties = PropertyViewModel.GetProperties(SaveFile.Read(SaveFile.Write()));

            var mappings = properties.Single(p => p.Property == "FunctionKeyMappings");
            // SaveFile writes two mappings, so the collection shows a count of 2, with items named
            // by index 0 and 1.
            Assert.Equal("Count: 2", mappings.Value);
            var items = mappings.SubItems.Cast<PropertyViewModel>().ToArray();
            Assert.Equal(new[] { "0", "1" }, items.Select(p => p.Property));
            // The second mapping has uuid 42 and key 11, which is F12.
            Assert.Equal("F12: 42", items[1].Value.ToString());

            var character = properties.Single(p => p.Property == "MainCharacter");
            Assert.Equal("Hero", character.SubItems.Cast<PropertyViewModel>().Single(p => p.Property == "Name").Value);
        }
    }
}
