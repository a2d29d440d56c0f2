using System.Runtime.Serialization;
using System.Xml;
using TorchView.Game;

namespace TorchView.CharacterEditor.Services {
	/// <summary>
	/// Writes a save game to a file as XML.
	/// </summary>
	public sealed class GameExporter : IGameExporter {
		public void Export(SaveGame game, string filename) {
			using(var writer = XmlWriter.Create(filename, new XmlWriterSettings { Indent = true })) {
				new DataContractSerializer(typeof(SaveGame)).WriteObject(writer, game);
			}
		}
	}
}
