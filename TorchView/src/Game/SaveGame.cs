/*
 * Reads one save file in a single pass. The character, journal, town portal and unknown block each
 * read their own part of the stream in turn. After them come a count and that many function key
 * mappings. ToString shows the main character's name.
 */
using System;
using System.IO;

namespace TorchView.Game
{
    /// <summary>
    /// One save file: the main character, journal, town portal, an unknown block and the function
    /// key mappings, in file order.
    /// </summary>
    public sealed class SaveGame
    {
        public static string TorchlightSaveDirectory
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + MagicWord.GAME_SAVE_PATH; }
        }

        public Character MainCharacter { get; set; }

        public Journal Journal { get; set; }

        public TownPortal TownPortal { get; set; }

        public Unknown Unknown { get; set; }

        public FunctionKeyMapping[] FunctionKeyMappings { get; set; }

        public static SaveGame Read(BinaryReader reader)
        {
            var saveGame = new SaveGame {
                MainCharacter = Character.Read(reader),
                Journal = Journal.Read(reader),
                TownPortal = TownPortal.Read(reader),
                Unknown = Unknown.Read(reader)
            };

            // A zero count gives an empty array; a negative count makes the array creation throw.
            var mappings = new FunctionKeyMapping[reader.ReadInt32()];
            for (var index = 0; index < mappings.Length; index++)
            {
                // Each mapping takes 20 bytes: two 8-byte integers, then the key as a 4-byte
                // integer.
                mappings[index] = new FunctionKeyMapping {
                    uuid = reader.ReadInt64(),
                    unknown = reader.ReadInt64(),
                    FunctionKey = (FunctionKey)reader.ReadInt32()
                };
            }
            saveGame.FunctionKeyMappings = mappings;

            return saveGame;
        }

        public override string ToString()
        {
            return MainCharacter.Name;
        }
    }
}
