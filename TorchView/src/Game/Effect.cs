using System;
using System.IO;

namespace TorchView.Game
{
    /// <summary>
    /// Name, type, damage type, value and duration, read in that order.
    /// </summary>
    public sealed class Effect
    {
        public string Name { get; set; }

        public uint Type { get; set; }

        public DamageBonusType DamageType { get; set; }

        public float Value { get; set; }

        public float Duration { get; set; }

        public static Effect Read(BinaryReader reader)
        {
            return new Effect {
                Name = SVTHelper.ReadString(reader),
                Type = reader.ReadUInt32(),
                DamageType = (DamageBonusType)reader.ReadUInt32(),
                Value = reader.ReadSingle(),
                Duration = reader.ReadSingle()
            };
        }

        /// <summary>
        /// Fills the EFFECT_TYPE text for Type; its arguments are described beside that table.
        /// </summary>
        public override string ToString()
        {
            return String.Format(MagicWord.EFFECT_TYPE[Type]
                , Value
                , Value
                , MagicWord.DAMAGE_SOURCE_TYPE[(int)DamageType]
                , MagicWord.SkillType(Name)
                , Duration
                , Name);
        }
    }
}
