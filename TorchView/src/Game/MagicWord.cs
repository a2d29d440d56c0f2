/*
 * Holds the fixed strings and lookup tables used to present save data: short UI words, the save
 * folder path and file patterns, position-indexed format strings for item effects, per-index skill
 * name lists, and a map from upper-case stored skill names to display names. Everything is
 * constant or static readonly, so the tables are built once, when the class is first used.
 * SkillType is the only method; it resolves a name through that map and falls back to an empty
 * string.
 */
using System;
using System.Collections.Generic;

namespace TorchView.Game
{
    public static class MagicWord
    {
        public const string EMPTY_STRING = "";

        /// <summary>
        /// Includes a trailing space, so text matched against this tag must have the space after
        /// PET.
        /// </summary>
        public const string PET_TRANSFORM_TAG = "PET ";

        public const string ITEM_NAME_TAG = "[ITEM]";

        public const string FILENAME_ERR = "filename";

        public const string COUNT = "Count";

        public const string ACTIVE = "Active";

        public const string INACTIVE = "Inactive";

        public const string NOT_MAPPED = "Not mapped";

        public const string TIME_SECS = "Secs";

        public const string TIME_MINS = "Mins";

        public const string TIME_HRS = "Hrs";

        public const string DUNGEON = "Dungeon";

        public const string FORMATION = "Formation";

        /// <summary>
        /// The parts are joined at compile time into a path that starts with a backslash and has
        /// none at the end, so it can be appended directly to a folder path; given as the second
        /// argument to Path.Combine it would count as rooted and the first part would be dropped.
        /// </summary>
        public const string GAME_SAVE_PATH = @"\"+ "runic games" + @"\" + "torchlight" + @"\" + "save";

        /// <summary>
        /// Search patterns for directory listings; the stash pattern differs only in its extension.
        /// </summary>
        public const string GAME_SAVE_WILDCARD = "*.svt";

        public const string GAME_STASH_WILDCARD = "*.bin";

        /// <summary>
        /// Extension without a leading dot, so anything building a file name must add the dot
        /// itself.
        /// </summary>
        public const string GAME_BACKUP_EXT = "bak";

        /// <summary>
        /// The total of 34 is fixed inside the text; formatting with 5 gives "5 (of 34)".
        /// </summary>
        public const string TIPS_READ_FORMAT = "{0} (of 34)";

        public const string ENTITY = "Entity";

        public const string CHARACTER = "Character";

        public static readonly string[] CLASS_LIST = new string[]
        {
            "Alchemist"
            , "Destroyer"
            , "Vanquisher"
        };

        /// <summary>
        /// Seven names at indices 0 to 6, the last naming the physical and elemental combination;
        /// an index outside 0 to 6 throws IndexOutOfRangeException.
        /// </summary>
        public static readonly string[] DAMAGE_SOURCE_TYPE = new string[]
        {
            "Physical"
            , "Elemental"
            , "Fire"
            , "Ice"
            , "Electrical"
            , "Poison"
            , "Physical & Elemental"
        };

        /// <summary>
        /// Entries are picked by position, so the placeholder lines ([BROKEN], [NOT USABLE],
        /// [BETA?], Unknown n) and repeated texts such as "+{0} Armor" must stay where they are:
        /// removing or inserting one shifts every later index. Each entry is a String.Format
        /// pattern; most use only {0}, but some use {1} to {5}, and String.Format throws
        /// FormatException when a placeholder index has no matching argument, so the pet transform
        /// entries need at least six arguments. Example: index 0 formatted with 12 gives "+12 Melee
        /// Damage".
        /// </summary>
        public static readonly string[] EFFECT_TYPE = new string[]
        {
            "+{0} Melee Damage",
            "+{0} Ranged Damage",
            "+{0} Defense Attribute Bonus",
            "+{0} Magic Attribute Bonus",
            "+{0} Mana",
            "+{0} Health",
            "{0} Mana Recovery per second",
            "{0} Health Recovery per second",
            "+{0} Armor",
            "[BROKEN]",
            "+{0} {2} Damage",
            "Damage Taken Increased by {0}",
            "+{0} Knockback",
            "+{0} Sight Bonus",
            "+{0} View Angle Bonus",
            "+{0}% Melee Damage Bonus",
            "+{0}% Ranged Damage Bonus",
            "+{0}% Defense Bonus",
            "+{0}% Magic Bonus",
            "+{0}% Mana",
            "+{0}% Health",
            "{0}% Faster Movement",
            "{0}% Faster Attack",
            "+{0}% to Armor",
            "[BETA?] % Attack Rating Bonus",
            "Increases All {2} Damage by {0}%",
            "Damage Taken is Increased by {0}%",
            "{0}% Increased Magic Find",
            "{0}% Increased Gold Find",
            "{0}% Faster Cast Speed",
            "{0}% Health Stolen",
            "{0}% Mana Stolen",
            "{0}% Damage Reflected Back on Attacker",
            "+{0}% Increased Chance to Block",
            "{0}% Reduced Level Requirements",
            "+{0} Armor",
            "+{0} Magic Defense",
            "+{0} Fire Resistance",
            "+{0} Ice Resistance",
            "+{0} Electrical Resistance",
            "+{0} Poison Resistance",
            "{0}% Sight Bonus",
            "{0}% View Angle Bonus",
            "+{0} Knockback",
            "[NOT USABLE] NA",
            "[NOT USABLE] Create Town Portal",
            "[NOT USABLE] Identify Item",
            "[NOT USABLE] 14 Seconds Summon Duration",
            "{0} Damage Reflected",
            "{0} Health Stolen on Hit",
            "{0} Mana Stolen on Hit",
            "+{0} Increased Gold Drop",
            "+{0} Damage",
            "{0}% Knock Back Resistance",
            "{0} Armor Degraded per Hit",
            "+{0} Critical Hit Chance",
            "+{0}% Interrupt Chance",
            "[PET] Transform into a {5} for {0} seconds",
            "[BROKEN]",
            "[BROKEN]",
            "{0}% Chance to Reflect {1}% of Missile Damage",
            "[BROKEN]",
            "{0}% Chance to Block",
            "[BROKEN]",
            "{0}% Chance to Stun",
            "[NOT USABLE] Learn ???",
            "{0} Armor Degraded per Hit",
            "[NOT USABLE] Desummon a ???",
            "{0}% Increased Experience Gain",
            "+{0} Strength Attribute Bonus",
            "+{0} Dexterity Attribute Bonus",
            "+{0}% Strength Bonus",
            "+{0}% Dexterity Bonus",
            "[PET] Transform into a {5} permanently",
            "[BETA?] {0}% Chance to Cast ???",
            "[BETA?] {0}% Chance to Cast (Item Property Name) on Target",
            "[BETA?] {0}% Chance to Cast ??? at Target",
            "{0}% Increased Fame Gain",
            "Increases Missile Range by {0} meter(s)",
            "Conveys {0}% Chance that Target Flees for {4} seconds",
            "Conveys {0}% Chance to Force Target to Fight for You for {4} seconds",
            "[BETA?] {0}% Chance to Cast ??? when you get hit",
            "+{0} Level to {3} Skill",
            "{0}% Decrease in Vendor Prices",
            "{0}% Increased Fishing Luck",
            "+{0} to Attack Spell levels",
            "+{0} to Defense Spell levels",
            "+{0} to Charm Spell Levels",
            "{0}% Damage Bonus when Dual-Wielding",
            "{0}% Bonus to Critical Damage",
            "+{0}% Potion Effectiveness",
            "+{0}% Pet and Minion Damage",
            "+{0}% Pet and Minion Speed",
            "-{0} to all Item Requirements",
            "-{0} to Armor Equipment Requirements",
            "-{0} to Spell Learning Requirements",
            "{0}% Decreased Pet Town Travel Time",
            "+{0}% Pet and Minion Armor",
            "-{0} to Martial Equipment Requirements",
            "+{0}% Martial Weapon Damage",
            "-{0} to Ranged Equipment Requirements",
            "-{0} to Mage Equipment Requirements",
            "+{0}% Ranged Weapon Damage",
            "+{0}% Mage Weapon Damage",
            "+{0}% Pet and Minion Health",
            "[BETA?] {0}% Chance to Cast ??? on death",
            "{0}% Chance to Freeze Target",
            "{0}% Chance to Burn Target",
            "{0}% Chance to Poison Target",
            "{0}% Chance to Shock Target",
            "Unknown 1",
            "Unknown 2",
            "Unknown 3",
            "Unknown 4",
            "Unknown 5",
            "Unknown 6",
            "Unknown 7",
            "Unknown 8",
            "Unknown 9",
            "Unknown 10",
            "Unknown 11",
            "Custom Pet: {0}% {2} Damage",
            "Unknown 13",
        };

        /// <summary>
        /// Jagged table read by outer and then inner index; the numbers in the trailing comments
        /// mark inner positions. The first list has 36 names and the third has 34, each ending in
        /// four Spell slots; the middle list is empty, so any inner index into it throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static readonly string[][] SKILL_LIST = new string[][]
        {
            new string[] {
                "Ember Bolt", //0
                "Magic Weapons Expertise", //1 
                "Iceshock", //2
                "Adventurer", 
                "Ember Lightning", //4
                "Offensive Spell Mastery", //5
                "Barter", //6
                "Ember Lance", //7
                "Pyre", // 8
                "Advanced Spellcasting", //9
                "Ember Strike", //10
                "Nether Imp", //11
                "Ranged Weapons Expertise",//12
                "Thorned Minions", //13
                "Pet Mastery", //14
                "Summon Alchemic Golem",  //15
                "Charm Spell Mastery", //16
                "Terror",
                "Treasure Hunter",
                "Burning Bind",
                "Summon Beam Golem", //20
                "Ember Shock",
                "Armor Expertise",
                "Ember Shield",
                "Critical Strikes",
                "Infuse",
                "Defensive Spell Mastery",
                "Frailty",
                "Martial Weapons Expertise",  //28
                "Ember Phase",
                "Block and Parry",
                "Ember Sentry",
                "Spell 1",
                "Spell 2",
                "Spell 3",
                "Spell 4"
            },
            new string[0],
            new string[] {
                "Ranged Weapon Expertise", //0
                "Ricochet",
                "Frost Pilum",
                "Offensive Spell Mastery",
                "Seeking Shot",
                "Explosive Shot",
                "Critical Strikes",
                "Adventurer",  //7
                "Arrow Hail",
                "Barter",
                "Needle Arc",
                "Venomous Dirks",
                "Treasurer Hunter",
                "Defensive Spell Mastery",
                "Wind of Justice",
                "Stab",
                "Armor Expertise",
                "Martial Weapons Expertise",
                "Hamstring", //18
                "Devouring Trap",
                "Pet Mastery",
                "Flame Trap",
                "Flechette Trap",
                "Dual Weilding", //23
                "Shock Trap",
                "Block and Parry",
                "Magic Weapons Expertise",
                "Charm Spell Mastery",
                "Lightning Bomb",
                "Advanced Spellcasting",
                "Spell 1",
                "Spell 2",
                "Spell 3",
                "Spell 4"
            }
        };

        /// <summary>
        /// Keys are the upper-case names as stored; values are display names, which are not always
        /// the key in title case: CHARGE maps to Devastate and SPECTRAL BASH to Big Hit. SortedList
        /// compares string keys case-sensitively, so lookups need the exact upper-case form. A
        /// repeated key would make this initializer throw while the class initializes, and every
        /// later use of MagicWord would then fail with TypeInitializationException.
        /// </summary>
        public static readonly SortedList<string, string> SKILL_TYPE = new SortedList<string, string>() {
            { "BURNING BIND", "Burning Bind" },
            { "EMBER BOLT", "Ember Bolt" },
            { "EMBER LANCE", "Ember Lance" },
            { "EMBER LIGHTNING", "Ember Lightning" },
            { "EMBER PHASE", "Ember Phase" },
            { "EMBER SENTRY", "Ember Sentry" },
            { "EMBER SHIELD", "Ember Shield" },
            { "SHOCK", "Ember Shock" },
            { "EMBER STRIKE", "Ember Strike" },
            { "FRAILTY", "Frailty" },
            { "ICESHOCK POTION", "Iceshock" },
            { "INFUSE", "Infuse" },
            { "SUMMON IMP", "Nether Imp" },
            { "HEXFIRE POTION", "Pyre" },
            { "SUMMON BEAM GOLEM", "Summon Beam Golem" },
            { "SUMMON ALCHEMIC GOLEM", "Summon Alchemical Golem" },
            { "TERROR", "Terror" },
            { "THORNED MINIONS", "Thorned Minions" },
            { "AURA OF THORNS", "Aura of Thorns" },
            { "SPECTRAL BASH", "Big Hit" },
            { "CHARGE", "Devastate" },
            { "SPECTRAL FIELD", "Frost Shield" },
            { "CRUSHING BURST", "Seismic Burst" },
            { "SHADOW ARMOR", "Shadow Armor" },
            { "SPECTRAL DECAY", "Spectral Decay" },
            { "SPECTRAL ECHO", "Spectral Echo" },
            { "DEATH RUSH", "Stampede" },
            { "TITAN STOMP", "Titan Stomp" },
            { "WHIRLING GUST", "Whirling Gust" },
            { "CHARM SPELL MASTERY", "Charm Spell Mastery" },
            { "DEFENSIVE SPELL MASTERY", "Defensive Spell Mastery" },
            { "OFFENSIVE SPELL MASTERY", "Offensive Spell Mastery" },
            { "ADVANCED SPELLCASTING", "Advanced Spellcasting" },
            { "ADVENTURER", "Adventurer" },
            { "ARMOR MASTER", "Armor Expertise" },
            { "BARTER", "Barter" },
            { "BLOCK AND PARRY", "Block and Parry" },
            { "CRITICAL STRIKES", "Critical Strikes" },
            { "DUAL WIELDING", "Dual Wielding" },
            { "MAGIC WEAPONS MASTER", "Magic Weapons Expertise" },
            { "MARTIAL WEAPONS MASTER", "Martial Weapons Expertise" },
            { "PET MASTERY", "Pet Mastery" },
            { "TREASURE HUNTER", "Treasure Hunter" },
            { "RANGED WEAPONS MASTER", "Ranged Weapons Expertise" },
            { "ARROW HAIL", "Arrow Hail" },
            { "DRAIN TRAP", "Devouring Trap" },
            { "EXPLOSIVE SHOT", "Explosive Shot" },
            { "FLAME TRAP", "Flame Trap" },
            { "ICE SHOT", "Frost Pilum" },
            { "HAMSTRING", "Hamstring" },
            { "TESLA BOMB", "Lightning Bomb" },
            { "NEEDLE ARC", "Needle Arc" },
            { "RICOCHET", "Ricochet" },
            { "SEEKING SHOT", "Seeking Shot" },
            { "SHOCK TRAP", "Shock Trap" },
            { "STAB", "Stab" },
            { "BLADE SWEEP", "Wind of Justice" },
        };

        /// <summary>
        /// Example: "ICE SHOT" returns "Frost Pilum", while "Ice Shot" or an unlisted name returns
        /// an empty string instead of throwing; a null name makes TryGetValue throw
        /// ArgumentNullException.
        /// </summary>
        public static string SkillType(string name)
        {
            string type;
            if (SKILL_TYPE.TryGetValue(name, out type))
            {
                return type;
            }

            return String.Empty;
        }
    }
}
