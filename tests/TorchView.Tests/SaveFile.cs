using System;
using System.IO;
using System.Text;
using TorchView.Game;

namespace TorchView.Tests
{
    /// <summary>
    /// Writes a save in the game's layout. listCount is written as the count of the mods, items and
    /// each effect list, with that many entries when it is positive.
    /// </summary>
    static class SaveFile
    {
        public static byte[] Write(string name = "Hero", byte cheater = (byte)'N', int listCount = 1)
        {
            var stream = new MemoryStream();
            var w = new BinaryWriter(stream);
            // Character, first block.
            w.Write((byte)0); w.Write(1L); w.Write(2L); w.Write(3L); w.Write(false); w.Write((byte)0); w.Write((byte)0);
            w.Write(true); w.Write(false); w.Write(cheater);
            for (var i = 0; i < 4; i++) w.Write(0);
            w.Write(1f); w.Write(4L); w.Write(5L);
            // Second block.
            w.Write(0); String(w, name); w.Write(0); w.Write(0);
            for (var i = 0; i < 19; i++) w.Write(0f);
            w.Write(12u); w.Write(3400u); w.Write(1u); w.Write(50u);
            w.Write(100f); w.Write(90u); w.Write(0u); w.Write(80f); w.Write(70u);
            w.Write(0); w.Write(0); w.Write(0);
            w.Write(90f); w.Write(0f); w.Write(6); w.Write(7); w.Write(0);
            w.Write(11L); w.Write(22L); w.Write(33L);
            // Third block: skills, spells, resistances, attributes, gold.
            w.Write(2u); w.Write(4u); w.Write(5u);
            for (var i = 1; i <= 4; i++) { String(w, "Spell " + i); w.Write((uint)i); }
            for (var i = 0; i < 7; i++) w.Write(i);
            w.Write(10); w.Write(20); w.Write(30); w.Write(40); w.Write(999);
            w.Write(0); w.Write(0UL); w.Write(0);
            // Fourth block: mods, items, passive, use and target effects.
            w.Write(listCount); for (var i = 0; i < listCount; i++) String(w, "Mod");
            w.Write(listCount); for (var i = 0; i < listCount; i++) String(w, "Sword");
            for (var list = 0; list < 3; list++)
            {
                w.Write(listCount);
                for (var i = 0; i < listCount; i++) { String(w, "TERROR"); w.Write(82u); w.Write(2u); w.Write(3f); w.Write(5f); }
            }
            // Journal, town portal, the unknown block, function keys.
            for (var i = 1; i <= 18; i++) w.Write((uint)i);
            w.Write(true); w.Write(1f); w.Write(2f); w.Write(3f); String(w, "Mines"); w.Write(8u);
            String(w, "Town"); w.Write(15); w.Write(2u); w.Write(0u); w.Write(2u); w.Write(7u); w.Write(9u);
            w.Write(2); w.Write(-1L); w.Write(0L); w.Write(0); w.Write(42L); w.Write(0L); w.Write(11);
            return stream.ToArray();
        }

        public static SaveGame Read(byte[] data)
        {
            return SaveGame.Read(new BinaryReader(new MemoryStream(data)));
        }

        static void String(BinaryWriter w, string value)
        {
            w.Write((ushort)value.Length);
            w.Write(Encoding.Unicode.GetBytes(value));
        }
    }
}
