/*
 * Reads a town portal's state from a binary stream in the order flag, Vector location, dungeon
 * string, floor number, and renders it as the Active or Inactive text from MagicWord.
 */
using System;
using System.IO;

namespace TorchView.Game
{
    public sealed class TownPortal
    {
        public bool Active { get; set; }

        public Vector LastLocation { get; set; }

        public string LastDungeon { get; set; }

        public uint LastFloor { get; set; }

        public static TownPortal Read(BinaryReader reader)
        {
            // ReadBoolean consumes one byte and treats any nonzero value as true.
            return new TownPortal {
                Active = reader.ReadBoolean(),
                LastLocation = Vector.Read(reader),
                LastDungeon = SVTHelper.ReadString(reader),
                LastFloor = reader.ReadUInt32()
            };
        }

        private string PortalActive()
        {
            return Active ? MagicWord.ACTIVE : MagicWord.INACTIVE;
        }

        public override string ToString()
        {
            return String.Format("{0}", PortalActive());
        }
    }
}
