/*
 * Holds three float coordinates, filled by Read from the stream's current position, which then
 * moves past them.
 */
using System.IO;

namespace TorchView.Game
{
    /// <summary>
    /// Three singles, X, Y then Z, 12 bytes.
    /// </summary>
    public sealed class Vector
    {
        public float X { get; set; }

        public float Y { get; set; }

        public float Z { get; set; }

        /// <summary>
        /// Object initializers run in written order, so the reads follow X, Y, Z.
        /// </summary>
        public static Vector Read(BinaryReader reader)
        {
            return new Vector {
                X = reader.ReadSingle(),
                Y = reader.ReadSingle(),
                Z = reader.ReadSingle()
            };
        }
    }
}
