/*
 * Checks SaveGame.Read and related display text against saves written by SaveFile, and checks when
 * DirectCommand raises CanExecuteChanged. Expected values are those SaveFile writes by default:
 * the name Hero, two function key mappings and one entry in each list.
 */
using System;
using System.Windows.Input;
using TorchView.Game;
using TorchView.Windows;
using Xunit;

namespace TorchView.Tests
{
    public class SaveGameTests
    {
        [Fact]
        public void ReadsEachPartOfASave()
        {
            var game = SaveFile.Read(SaveFile.Write());

            var hero = game.MainCharacter;
            Assert.Equal("Hero", game.ToString());
            // 12 is the first uint written after the 19 zero floats of SaveFile's second block.
            Assert.Equal(12u, hero.PlayerLevel);
            Assert.Equal(TimeSpan.FromSeconds(90), hero.TimePlayed);
            Assert.False(hero.Cheater);
            // The 2 written just before 4 and 5 is read as their count.
            Assert.Equal(new uint[] { 4, 5 }, hero.SkillLevels);
            Assert.Equal("Spell 4", hero.Spells[3].Name);
            Assert.Equal(4u, hero.Spells[3].Level);
            Assert.Equal(6, hero.BonusResistance.AllTypes);
            Assert.Equal(999, hero.Gold);
            Assert.Equal("Sword", hero.Items[0].Name);
            foreach (var effects in new[] { hero.PassiveEffects, hero.UseEffects, hero.TargetEffects })
            {
                // Each list's effect has name TERROR, type 82, damage type 2, value 3 and duration
                // 5; ToString fills the text for type 82 with these.
                Assert.Equal("+3 Level to Terror Skill", effects[0].ToString());
                Assert.Equal(5f, effects[0].Duration);
            }
            // The file order is right mouse, tab, left mouse, and dexterity before defense.
            Assert.Equal(new long[] { 11, 22, 33 }, new[] { hero.RightMouseSkill, hero.TabSkill, hero.LeftMouseSkill });
            Assert.Equal(20, hero.Dexterity);
            Assert.Equal(30, hero.Defense);

            // The journal is written as the uints 1 to 18, so the first and last show all 18 were
            // read in order.
            Assert.Equal(1u, game.Journal.Unknown1);
            Assert.Equal(18u, game.Journal.Unknown18);
            Assert.Equal("Mines", game.TownPortal.LastDungeon);
            Assert.Equal(3f, game.TownPortal.LastLocation.Z);
            Assert.Equal(8u, game.TownPortal.LastFloor);
            Assert.Equal("Town", game.Unknown.Name);
            Assert.Equal(new uint[] { 7, 9 }, game.Unknown.Portals);
            Assert.Equal(2, game.FunctionKeyMappings.Length);
            Assert.Equal(FunctionKey.F12, game.FunctionKeyMappings[1].FunctionKey);
            Assert.Equal(42L, game.FunctionKeyMappings[1].uuid);
        }

        [Fact]
        public void AnyCheaterByteButNIsACheatAndNegativeCountsGiveEmptyLists()
        {
            var game = SaveFile.Read(SaveFile.Write(cheater: 0, listCount: -1));

            var hero = game.MainCharacter;
            // The byte 0 is not 'N', so the character counts as a cheat.
            Assert.True(hero.Cheater);
            Assert.Empty(hero.Mods);
            Assert.Empty(hero.Items);
            Assert.Empty(hero.PassiveEffects);
            Assert.Empty(hero.UseEffects);
            Assert.Empty(hero.TargetEffects);
            // A negative count consumes only itself, so the journal follows in place.
            Assert.Equal(18u, game.Journal.Unknown18);
        }

        [Fact]
        public void DisplayTexts()
        {
            // A uuid of -1 shows as not mapped; any other uuid, 0 included, shows as its number.
            Assert.Equal("F1: Not mapped", new FunctionKeyMapping { uuid = -1, FunctionKey = FunctionKey.F1 }.ToString());
            Assert.Equal("F3: 0", new FunctionKeyMapping { uuid = 0, FunctionKey = FunctionKey.F3 }.ToString());
            Assert.Equal("Active", new TownPortal { Active = true }.ToString());
            Assert.Equal("Inactive", new TownPortal().ToString());
            Assert.Equal("+3 Fire Damage", new Effect { Name = "PET", Type = 10, DamageType = DamageBonusType.Fire, Value = 3 }.ToString());
            // An unknown skill name gives an empty string rather than an error.
            Assert.Equal(string.Empty, MagicWord.SkillType("NO SUCH SKILL"));
        }

        [Fact]
        public void DirectCommandRaisesCanExecuteChangedOnlyWhenTheAnswerChanges()
        {
            var canExecute = false;
            var raised = 0;
            var command = new DirectCommand(p => { }, p => canExecute);
            ((ICommand)command).CanExecuteChanged += (s, e) => raised++;

            // The answer is still false, the command's starting answer, so nothing is raised.
            command.RequeryCanExecute();
            Assert.Equal(0, raised);
            canExecute = true;
            command.RequeryCanExecute();
            // A second requery with the same answer raises nothing more, so the count stays at 1.
            command.RequeryCanExecute();
            Assert.Equal(1, raised);
        }
    }
}
