using System.Collections.Generic;
using TorchView.Game;

namespace TorchView.CharacterEditor.Services {
	public interface IGamesProvider {
		IEnumerable<SaveGame> Games { get; }

		/// <summary>
		/// Reads the save games again.
		/// </summary>
		void Reload();
	}
}
