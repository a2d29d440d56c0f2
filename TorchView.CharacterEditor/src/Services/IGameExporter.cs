/*
 * Writes a save game out to a file the caller names.
 */
using TorchView.Game;

namespace TorchView.CharacterEditor.Services {
	public interface IGameExporter {
		void Export(SaveGame game, string filename);
	}
}
