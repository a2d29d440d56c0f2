/*
 * Parses one record from a binary stream: a string read through SVTHelper, a signed level, two
 * unsigned 32-bit values, then a count-prefixed list of unsigned 32-bit portal values. The reads
 * must stay in this order, because each one starts where the previous read left the stream.
 */
using System.IO;

namespace TorchView.Game {
    #region Unknown structures
    public sealed class Unknown {
        public string Name { get; set; }
        public int MonsterLevel { get; set; }
        public uint CurrentFloor { get; set; } // uint32
        public uint Unknown2 { get; set; } // uint32
        public uint[] Portals { get; set; } // array of uint32
        public static Unknown Read(BinaryReader reader) {
            var result = new Unknown();
            result.Name = SVTHelper.ReadString(reader);
            result.MonsterLevel = reader.ReadInt32();
            result.CurrentFloor = reader.ReadUInt32();
            result.Unknown2 = reader.ReadUInt32();
            // The count comes before the values, so a count of 2 is followed by two uint32 values
            // that the loop reads.
            uint portalsCount = reader.ReadUInt32();
            var portalsArray = new uint[portalsCount];
            for (int i = 0; i < portalsCount; i++) {
                portalsArray[i] = reader.ReadUInt32();
            }
            result.Portals = portalsArray;
            return result;
        }
        public override string ToString() {
            return "Unknown: " + Name;
        }
    }
    #endregion
}
