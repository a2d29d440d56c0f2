/*
 * Holds the save games found in one folder under the save wildcard. It reads them on construction
 * and again on each Reload, which replaces the whole list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TorchView.Game;

namespace TorchView.CharacterEditor.Services {
	/// <summary>
	/// The save games of one folder, read when created and on each Reload.
	/// </summary>
	public sealed class GamesProvider : IGamesProvider {
		private readonly string _Folder;
		private List<SaveGame> _Games;

		public GamesProvider(string folder) {
			this._Folder = folder;
			this.Reload();
		}

		public IEnumerable<SaveGame> Games {
			get {
				return this._Games;
			}
		}

		public void Reload() {
			// ToList runs before the assignment, so a file that fails to read throws here and
			// leaves the previous list in place.
			this._Games = Directory.GetFiles(this._Folder, MagicWord.GAME_SAVE_WILDCARD).Select(ReadGame).ToList();
		}

		private static SaveGame ReadGame(string filename) {
			using(var reader = new BinaryReader(File.OpenRead(filename))) {
				return SaveGame.Read(reader);
			}
		}
	}
}
