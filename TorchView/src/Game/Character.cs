/*
 * Builds a Character from a binary save stream by reading untagged fields in one fixed order. Read
 * creates an empty instance and passes it, with the same reader, to four block readers in turn,
 * each continuing where the previous one stopped, so the call order and the read order inside each
 * block define the format. Variable-length parts carry a count prefix: skills use an unsigned
 * count, while mods, items and the three effect lists use a signed count that is clamped to zero.
 * Spells have no prefix and always take four slots.
 */
using System;
using System.IO;

namespace TorchView.Game
{
	public sealed class Character
	{
		public byte Unknown1 { get; set; }

		public long CharacterBaseID { get; set; }

		public long Unknown2 { get; set; }

		public long CharacterID { get; set; }

		public bool NPC { get; set; }

		public byte Unknown3 { get; set; }

		public byte Unknown4 { get; set; }

		public bool Champion { get; set; }

		public bool UsingAltWeapon { get; set; }

		public bool Cheater { get; set; }

		public int Unknown5 { get; set; }

		public int Unknown6 { get; set; }

		public int Unknown7 { get; set; }

		public int Unknown8 { get; set; }

		public float Scale { get; set; }

		public long Master { get; set; }

		public long Unknown9 { get; set; }

		public int Unknown10 { get; set; }

		public string Name { get; set; }

		public int Unknown11 { get; set; }

		public int Unknown12 { get; set; }

		public Vector Position { get; set; }

		public Matrix Orientation { get; set; }

		public uint PlayerLevel { get; set; }

		public uint Experience { get; set; }

		public uint FameLevel { get; set; }

		public uint Fame { get; set; }

		public float MaxHealth { get; set; }

		public uint Health { get; set; }

		public uint BonusHealth { get; set; }

		public float MaxMana { get; set; }

		public uint Mana { get; set; }

		public int Unknown13 { get; set; }

		public int Unknown14 { get; set; }

		public int Unknown15 { get; set; }

		public TimeSpan TimePlayed { get; set; }

		public float Unknown17 { get; set; }

		public int RemainingStatPoints { get; set; }

		public int RemainingSkillPoints { get; set; }

		public int Unknown18 { get; set; }

		public long RightMouseSkill { get; set; }

		public long LeftMouseSkill { get; set; }

		public long TabSkill { get; set; }

		/// <summary>
		/// Filled only by ReadSkills, with one level per entry; its length equals the unsigned
		/// count read just before the levels.
		/// </summary>
		public uint[] SkillLevels { get; private set; }

		/// <summary>
		/// After Read this always holds exactly four entries, one per slot read by ReadSpells.
		/// </summary>
		public Spell[] Spells { get; set; }

		public ResistBonus BonusResistance { get; set; }

		public int Strength { get; set; }

		public int Defense { get; set; }

		public int Dexterity { get; set; }

		public int Magic { get; set; }

		public int Gold { get; set; }

		public int Unknown20 { get; set; }

		public ulong Unknown21 { get; set; }

		public int Unknown22 { get; set; }

		/// <summary>
		/// Assigned only by ReadMods; after Read it is never null, and it is empty when the stored
		/// count is zero or negative.
		/// </summary>
		public string[] Mods { get; private set; }

		public Item[] Items { get; set; }

		public Effect[] PassiveEffects { get; set; }

		public Effect[] UseEffects { get; set; }

		public Effect[] TargetEffects { get; set; }

		/// <summary>
		/// Each BinaryReader call advances the shared stream, so the four blocks must run in this
		/// order; if the stream ends early, a read throws EndOfStreamException and no Character is
		/// returned.
		/// </summary>
		public static Character Read(BinaryReader reader)
		{
			var character = new Character();

			ReadFirstBlock(character, reader);
			ReadSecondBlock(character, reader);
			ReadThirdBlock(character, reader);
			ReadFourthBlock(character, reader);

			return character;
		}

		private static void ReadFirstBlock(Character character, BinaryReader reader)
		{
			character.Unknown1 = reader.ReadByte();
			character.CharacterBaseID = reader.ReadInt64();
			character.Unknown2 = reader.ReadInt64();
			character.CharacterID = reader.ReadInt64();
			character.NPC = reader.ReadBoolean();
			character.Unknown3 = reader.ReadByte();
			character.Unknown4 = reader.ReadByte();
			character.Champion = reader.ReadBoolean();
			character.UsingAltWeapon = reader.ReadBoolean();
			// Only the byte value of 'N' (78) gives false; any other byte, including 0, sets
			// Cheater to true.
			character.Cheater = !(reader.ReadByte() == 'N');
			character.Unknown5 = reader.ReadInt32();
			character.Unknown6 = reader.ReadInt32();
			character.Unknown7 = reader.ReadInt32();
			character.Unknown8 = reader.ReadInt32();
			character.Scale = reader.ReadSingle();
			character.Master = reader.ReadInt64();
			character.Unknown9 = reader.ReadInt64();
		}

		private static void ReadSecondBlock(Character character, BinaryReader reader)
		{
			character.Unknown10 = reader.ReadInt32();
			character.Name = SVTHelper.ReadString(reader);
			character.Unknown11 = reader.ReadInt32();
			character.Unknown12 = reader.ReadInt32();
			character.Position = Vector.Read(reader);
			character.Orientation = Matrix.Read(reader);
			character.PlayerLevel = reader.ReadUInt32();
			character.Experience = reader.ReadUInt32();
			character.FameLevel = reader.ReadUInt32();
			character.Fame = reader.ReadUInt32();
			character.MaxHealth = reader.ReadSingle();
			character.Health = reader.ReadUInt32();
			character.BonusHealth = reader.ReadUInt32();
			character.MaxMana = reader.ReadSingle();
			character.Mana = reader.ReadUInt32();
			character.Unknown13 = reader.ReadInt32();
			character.Unknown14 = reader.ReadInt32();
			character.Unknown15 = reader.ReadInt32();
			character.TimePlayed = Time.Read(reader);
			character.Unknown17 = reader.ReadSingle();
			character.RemainingStatPoints = reader.ReadInt32();
			character.RemainingSkillPoints = reader.ReadInt32();
			character.Unknown18 = reader.ReadInt32();
			// The stream stores right mouse, then tab, then left mouse, which is not the order the
			// properties are declared in; these assignments follow the stream.
			character.RightMouseSkill = reader.ReadInt64();
			character.TabSkill = reader.ReadInt64();
			character.LeftMouseSkill = reader.ReadInt64();
		}

		private static void ReadThirdBlock(Character character, BinaryReader reader)
		{
			// Unsigned count prefix for the skill levels; a value of 3 makes ReadSkills consume 12
			// more bytes before the spell slots start.
			var skillCount = reader.ReadUInt32();

			ReadSkills(character, reader, skillCount);
			ReadSpells(character, reader);

			character.BonusResistance = ResistBonus.Read(reader);
			// Stream order is strength, dexterity, defense, magic, which differs from the
			// declaration order of these properties.
			character.Strength = reader.ReadInt32();
			character.Dexterity = reader.ReadInt32();
			character.Defense = reader.ReadInt32();
			character.Magic = reader.ReadInt32();
			character.Gold = reader.ReadInt32();
			character.Unknown20 = reader.ReadInt32();
			character.Unknown21 = reader.ReadUInt64();
			character.Unknown22 = reader.ReadInt32();
		}

		private static void ReadSkills(Character character, BinaryReader reader, uint skillCount)
		{
			var skillLevels = new uint[skillCount];

			for (var index = 0; index < skillCount; index++)
			{
				skillLevels[index] = reader.ReadUInt32();
			}

			character.SkillLevels = skillLevels;
		}

		private static void ReadSpells(Character character, BinaryReader reader)
		{
			// Spell slots have no count prefix: exactly four pairs, each a string followed by a
			// 32-bit level, are read.
			var spells = new Spell[4];

			for (var index = 0; index < 4; index++)
			{
				spells[index] = new Spell { Name = SVTHelper.ReadString(reader), Level = reader.ReadUInt32() };
			}

			character.Spells = spells;
		}

		private static void ReadFourthBlock(Character character, BinaryReader reader)
		{
			ReadMods(character, reader);
			ReadItems(character, reader);

			// The three effect lists follow one another, each with its own signed count prefix
			// handled by ReadEffects.
			character.PassiveEffects = ReadEffects(reader);
			character.UseEffects = ReadEffects(reader);
			character.TargetEffects = ReadEffects(reader);
		}

		private static void ReadMods(Character character, BinaryReader reader)
		{
			var count = reader.ReadInt32();
			// A negative count is treated as zero, so -1 yields an empty array and no further
			// bytes are read for this list.
			if (count < 0)
			{
				count = 0;
			}

			var mods = new String[count];

			for (var index = 0; index < count; index++)
			{
				mods[index] = SVTHelper.ReadString(reader);
			}

			character.Mods = mods;
		}

		private static void ReadItems(Character character, BinaryReader reader)
		{
			var count = reader.ReadInt32();
			if (count < 0)
			{
				count = 0;
			}

			var items = new Item[count];

			for (var index = 0; index < count; index++)
			{
				items[index] = Item.Read(reader);
			}

			character.Items = items;
		}

		private static Effect[] ReadEffects(BinaryReader reader)
		{
			var count = reader.ReadInt32();
			// Same clamp as for mods and items; the returned array is never null, only empty.
			if (count < 0)
			{
				count = 0;
			}

			var effects = new Effect[count];

			for (var index = 0; index < count; index++)
			{
				effects[index] = Effect.Read(reader);
			}

			return effects;
		}

		public override string ToString()
		{
			return String.Format("Character: {0}", Name);
		}
	}
}
