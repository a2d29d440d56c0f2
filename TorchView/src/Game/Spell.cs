/*
 * Holds a spell's name and level; it has no reader of its own.
 */
namespace TorchView.Game
{
    public sealed class Spell
    {
        public string Name { get; set; }

        public uint Level { get; set; }
    }
}
