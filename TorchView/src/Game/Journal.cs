/*
 * Reads a fixed block of eighteen unsigned 32-bit counters, 72 bytes in all, from a binary reader
 * into a Journal of play statistics, two of which keep placeholder names. ToString returns an
 * empty string whatever the counters hold.
 */
using System;
using System.IO;

namespace TorchView.Game
{
    public sealed class Journal
    {
        public uint Unknown1 { get; set; }

        public uint GoldGathered { get; set; }

        public uint LevelsExplored { get; set; }

        public uint StepsTaken { get; set; }

        public uint QuestsCompleted { get; set; }

        public uint Deaths { get; set; }

        public uint MonstersDefeated { get; set; }

        public uint ChampionsDefeated { get; set; }

        public uint SkillsOrSpellsCast { get; set; }

        public uint ChestsOpened { get; set; }

        public uint TrapsSprung { get; set; }

        public uint BarrelsBroken { get; set; }

        public uint PotionsUsed { get; set; }

        public uint PortalsUsed { get; set; }

        public uint FishCaught { get; set; }

        public uint TimesGambled { get; set; }

        public uint ItemsTransmuted { get; set; }

        public uint Unknown18 { get; set; }

        public static Journal Read(BinaryReader reader)
        {
            // The initializer's assignments run top to bottom, so the line order is the field
            // order in the stream: moving one line would put every later value into the wrong
            // property. If fewer than 72 bytes remain, BinaryReader throws EndOfStreamException
            // and no Journal is returned.
            return new Journal {
                Unknown1 = reader.ReadUInt32(),
                GoldGathered = reader.ReadUInt32(),
                LevelsExplored = reader.ReadUInt32(),
                StepsTaken = reader.ReadUInt32(),
                QuestsCompleted = reader.ReadUInt32(),
                Deaths = reader.ReadUInt32(),
                MonstersDefeated = reader.ReadUInt32(),
                ChampionsDefeated = reader.ReadUInt32(),
                SkillsOrSpellsCast = reader.ReadUInt32(),
                ChestsOpened = reader.ReadUInt32(),
                TrapsSprung = reader.ReadUInt32(),
                BarrelsBroken = reader.ReadUInt32(),
                PotionsUsed = reader.ReadUInt32(),
                PortalsUsed = reader.ReadUInt32(),
                FishCaught = reader.ReadUInt32(),
                TimesGambled = reader.ReadUInt32(),
                ItemsTransmuted = reader.ReadUInt32(),
                Unknown18 = reader.ReadUInt32()
            };
        }

        public override string ToString()
        {
            return String.Format("");
        }
    }
}
