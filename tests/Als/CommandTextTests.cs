/*
 * Exercises the text form of sampler commands. Utilities.CommandFromCommandString picks a command
 * class by the verb before the first space, and each class parses its comma-separated fields and
 * rebuilds the same text in Command. A verb it doesn't know falls back to DefaultCommand. The
 * tests also cover how unset fields read back, how comments are split off, which malformed lines
 * throw, how sample-vial placeholders in MOVE are filled in, and which stock commands
 * SamplePrepUtilitiesFactory gives.
 */
using System;
using System.Linq;
using Agilent.Analytical.Als.InjectorProgramming;
using Xunit;

namespace Tests.Als
{
    /// <summary>
    /// Every test class here shares the Als collection, so xUnit runs them one after another rather
    /// than in parallel.
    /// </summary>
    [Collection("Als")]
    public class CommandTextTests
    {
        [Fact]
        public void EveryVerbIsReadFromAndWrittenBackToItsCommandText()
        {
            // Full() turns on both towers, the tray and the barcode reader, and every parsed
            // command must hand back this same instance as its AlsConfig.
            AlsSamplePrepConfig config = AlsTest.Full();
            var lines = new[]
            {
                new { Text = "WAIT 90", Type = typeof(WaitCommand) },
                new { Text = "WASH FR,A,2,,50,,,,", Type = typeof(WashCommand) },
                new { Text = "PUMP BK,3,4,50,85,750,,", Type = typeof(PumpCommand) },
                new { Text = "MOVE [FSV;3],HTR", Type = typeof(MoveCommand) },
                new { Text = "MIX 1,10,2,3,1500", Type = typeof(MixCommand) },
                new { Text = "LOAD FR,1,-2,,50,1,,,0", Type = typeof(LoadCommand) },
                new { Text = "HEAT 40,120", Type = typeof(HeatCommand) },
                new { Text = "DISP BK,1,B,30,25,100,,,5", Type = typeof(DispenseCommand) },
                new { Text = "RA", Type = typeof(ReturnAllCommand) },
                new { Text = "INIT BK,", Type = typeof(InitializeCommand) },
                new { Text = "DONE BK", Type = typeof(DoneCommand) },
                new { Text = "READ_BCR 7", Type = typeof(ReadBarcodeCommand) },
            };
            foreach (var line in lines)
            {
                ISamplerCommand command = Utilities.CommandFromCommandString(line.Text, config);
                Assert.IsType(line.Type, command);
                Assert.Equal(line.Text, command.Command);
                // VerbName is expected to be the text up to the first space, so RA, which has no
                // fields, is its own verb.
                Assert.Equal(line.Text.Split(' ')[0], command.VerbName);
                Assert.Same(config, command.AlsConfig);
                // A clone must rebuild exactly the same line, so a copied step writes out
                // unchanged.
                Assert.Equal(line.Text, command.Clone().Command);
                Assert.False(string.IsNullOrEmpty(command.DisplayString));
            }
        }

        [Fact]
        public void UnsetDispenseFieldsStayUnsetAndSetOnesAreKept()
        {
            // A command built without text fills only the tower and the two positions, leaves the
            // other fields empty and reports NewCommand; a parsed one reports false.
            DispenseCommand fresh = new DispenseCommand();
            Assert.Equal("DISP FR,1,2,,,,,,", fresh.Command);
            Assert.True(fresh.NewCommand);

            DispenseCommand parsed = new DispenseCommand("DISP BK,A,-13,40,25,100,60,3,5");
            Assert.Equal(TowerLocation.BK, parsed.Tower);
            Assert.Equal(TurretPosition.T_A_Washes, parsed.From);
            Assert.Equal(TurretPosition.T_WASTE_A1, parsed.To);
            Assert.Equal(25.0, parsed.Offset);
            Assert.Equal(5, parsed.AirGap);
            Assert.Equal(CommandChannel.BackTower, parsed.CommandChannel);
            Assert.False(parsed.NewCommand);
            // An empty draw-speed field reads back as int.MaxValue and an empty offset as NaN, so
            // the rebuilt text leaves them empty instead of writing a zero.
            Assert.Equal(int.MaxValue, new DispenseCommand("DISP FR,1,2,40,,,,,").DrawSpeed);
            Assert.True(double.IsNaN(new DispenseCommand("DISP FR,1,2,40,,,,,").Offset));
        }

        [Fact]
        public void CommentsAfterTheSeparatorAreSplitOffAndUnknownVerbsPassThrough()
        {
            // CommentFromCommandString returns the text after Utilities.CommentSeparator, or an
            // empty string when there is none, and the parser ignores the comment, so WaitTime is
            // still 30.
            string line = "WAIT 30" + Utilities.CommentSeparator + "let it settle";
            WaitCommand wait = (WaitCommand)Utilities.CommandFromCommandString(line, AlsTest.Full());
            Assert.Equal(30, wait.WaitTime);
            Assert.Equal("let it settle", Utilities.CommentFromCommandString(line));
            Assert.Equal(string.Empty, Utilities.CommentFromCommandString("WAIT 30"));

            // A verb without a command class is kept verbatim in a DefaultCommand whose channel is
            // Unknown.
            ISamplerCommand unknown = Utilities.CommandFromCommandString("SPIN 3,4", AlsTest.Full());
            Assert.IsType<DefaultCommand>(unknown);
            Assert.Equal("SPIN 3,4", unknown.Command);
            Assert.Equal(CommandChannel.Unknown, unknown.CommandChannel);
        }

        [Fact]
        public void WrongVerbsAndFieldCountsAreRefused()
        {
            // These cases throw ArgumentException: a field count that doesn't fit the verb, a verb
            // other than the expected one, or an unknown tower code. A non-numeric value in a
            // numeric field throws FormatException instead.
            Assert.Throws<ArgumentException>(() => new WaitCommand("WAIT 1,2"));
            Assert.Throws<ArgumentException>(() => Utilities.ParseCommandString("WASH 1", "WAIT", 1));
            Assert.Throws<ArgumentException>(() => new ReturnAllCommand("RA 1"));
            Assert.Throws<ArgumentException>(() => new DispenseCommand("DISP XX,1,2,,,,,,"));
            Assert.Throws<FormatException>(() => new DispenseCommand("DISP FR,1,2,lots,,,,,"));
        }

        [Fact]
        public void SequenceVialsAreSubstitutedWithTheirIncrement()
        {
            // ReplaceSampleVials adds each placeholder's increment to the vial it is given:
            // [FSV;3] with front vial 5 gives 8, and [BSV] with back vial 7 gives 7.
            MoveCommand move = new MoveCommand("MOVE [FSV;3],[BSV]");
            move.ReplaceSampleVials(5, 7);
            Assert.Equal("MOVE 8,7", move.Command);

            MoveCommand frontOnly = new MoveCommand("MOVE [FSV],[BSV;-2]");
            // The back vial text isn't a number, so only the front placeholder is replaced and
            // [BSV;-2] stays in the text.
            frontOnly.CoReplaceSampleVials("12", "not a vial");
            Assert.Equal("MOVE 12,[BSV;-2]", frontOnly.Command);

            // A non-numeric increment makes the replacement throw, even when no back vial is
            // given.
            Assert.Throws<ArgumentException>(() => new MoveCommand("MOVE [FSV;x],1").ReplaceSampleVials(1, null));
        }

        [Fact]
        public void TheFactoryGivesTheStockCommands()
        {
            // The stock commands use the same text form the parser reads, and RA goes on the tray
            // channel.
            ISamplePrepDriverUtilities utilities = SamplePrepUtilitiesFactory.Create();
            Assert.NotNull(utilities);
            Assert.Equal("INIT BK,", utilities.GetInitializeCommand(TowerLocation.BK).Command);
            Assert.Equal("DONE FR", utilities.GetDoneCommand(TowerLocation.FR).Command);
            Assert.Equal("WAIT 0", utilities.GetWaitCommand().Command);
            Assert.Equal("RA", utilities.GetReturnAllCommand().Command);
            Assert.Equal(CommandChannel.Tray, utilities.GetReturnAllCommand().CommandChannel);
        }
    }
}
