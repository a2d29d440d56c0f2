/*
 * Reads seven signed 32-bit resistance bonuses in a fixed order, 28 bytes in all, through an
 * object initializer whose assignments run top to bottom.
 */
using System;
using System.IO;

namespace TorchView.Game
{
    public sealed class ResistBonus
    {
        public int Physical { get; set; }

        public int AllElements { get; set; }

        public int Fire { get; set; }

        public int Ice { get; set; }

        public int Electric { get; set; }

        public int Poison { get; set; }

        public int AllTypes { get; set; }

        public static ResistBonus Read(BinaryReader reader)
        {
            return new ResistBonus {
                Physical = reader.ReadInt32(),
                AllElements = reader.ReadInt32(),
                Fire =  reader.ReadInt32(),
                Ice = reader.ReadInt32(),
                Electric = reader.ReadInt32(),
                Poison = reader.ReadInt32(),
                AllTypes = reader.ReadInt32()
            };
        }

        public override string ToString()
        {
            // The 7 is the number of fields and is fixed in the code; none of the values are
            // shown.
            return String.Format("Count: {0}", 7);
        }
    }
}
