/*
 * An item known only by its name, read as one length-prefixed string.
 */
using System.IO;

namespace TorchView.Game
{
    public sealed class Item
    {
        public string Name { get; set; }

        public static Item Read(BinaryReader reader)
        {
            return new Item { Name = SVTHelper.ReadString(reader) };
        }
    }
}
