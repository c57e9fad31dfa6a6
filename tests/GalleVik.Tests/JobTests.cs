using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace GalleVik.Tests
{
    /// <summary>One test per job of the agent, each a short match against the server stand-in.</summary>
    [Collection("match")]
    public class JobTests
    {
        // Joining (Team.Main connects to port 3100): squad 1 joins and takes the goalie's spot, 11 a field spot.
        [Fact]
        public void Join_TeamMainPlaysTheSquadNumberGiven()
        {
            string[] lines = Match.PlayTeamMain("--cycles 60", new[] { "1" }, new[] { "11" });

            Assert.Contains("joined: GalleVik 1 (left)", lines);
            Assert.Contains("joined: GalleVik 11 (left)", lines);
            Assert.Equal(new[] { -14.5, 0, 0 }, Match.Beam(lines, 1).Skip(1));
            Assert.Equal(new[] { -3.75, 0, 0 }, Match.Beam(lines, 11).Skip(1));
        }

        // Joining, squad-number parsing: anything but 1-11 is reported and never connects.
        [Theory]
        [InlineData("0")]
        [InlineData("12")]
        [InlineData("abc")]
        public void Join_RefusesASquadNumberOutsideOneToEleven(string unum)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 3100);
            listener.Start();
            try
            {
                bool ended = false;
                string[] lines = Match.Capture(() =>
                {
                    Thread main = new Thread(() => Match.TeamMain(new[] { unum })) { IsBackground = true };
                    main.Start();
                    ended = main.Join(TimeSpan.FromSeconds(5));
                });

                Assert.False(listener.Pending(), "it connected");
                Assert.True(ended, "it did not end");
                Assert.StartsWith("Exception: ", lines[0]);
            }
            finally
            {
                listener.Stop();
            }
        }

        // Kick-off set-up: hold the posture for 50 cycles, then one beam to the formation spot of the number.
        [Fact]
        public void KickOffSetUp_BeamsOnceToTheFormationSpot()
        {
            string[] lines = Match.Play("--cycles 70", new ExtendedPlayer(2), new ExtendedPlayer(9));

            Assert.Equal(new[] { 50, -13.2, -0.7, 0 }, Match.Beam(lines, 2));
            Assert.Equal(new[] { 50, -0.18, 0.025, -20 }, Match.Beam(lines, 9));
        }

        // Localization: the pose the agent says, read back with Message, is where the server put it.
        [Fact]
        public void Localization_SaysThePoseItWasBeamedTo()
        {
            string[] lines = Match.Play("--cycles 150", new ExtendedPlayer(2), new ExtendedPlayer(9));

            foreach (int unum in new[] { 2, 9 })
            {
                double[] beam = Match.Beam(lines, unum);
                Message said = new Message(MessageType.teammateInfo);
                said.ParseMessage(Match.Says(lines, unum).First());
                Assert.Equal(unum, said.playerNo);
                Assert.InRange(said.playerX - beam[1], -0.2, 0.2);
                Assert.InRange(said.playerY - beam[2], -0.2, 0.2);
                Assert.InRange(Math.IEEERemainder(said.playerOrient - beam[3] * Math.PI / 180, 2 * Math.PI), -0.15, 0.15);
            }
        }

        // Team talk: a teammate's say lands in the listener's teammate table (seeded with (-8.8, -0.7) for 2).
        [Fact]
        public void TeamTalk_HeardSayUpdatesTheTeammateTable()
        {
            ExtendedPlayer listener = new ExtendedPlayer(10);
            Match.Play("--cycles 150", new ExtendedPlayer(2), listener);

            Assert.InRange(listener.teammates[2].pos.X, -13.35, -13.05);
            Assert.InRange(listener.teammates[2].pos.Y, -0.85, -0.55);
        }

        // Attack: a field player sees the ball just ahead of it where it is, and goes for it.
        [Fact]
        public void Attack_FieldPlayerGoesForTheBallAhead()
        {
            ExtendedPlayer player = new ExtendedPlayer(7);   // beamed to (-1.5, 1.5) facing +x
            Match.Play("--ball -1.3,1.5 --cycles 150", player);

            Assert.InRange(player.ballpos.Value.X, -1.4, -1.2);
            Assert.InRange(player.ballpos.Value.Y, 1.4, 1.6);
            Assert.Matches("Walk|Turn|Kick|Pass", player.currentAction.ToString());
        }

        // Attack, play starting with no set-up phase (kick-off at once) and the ball behind: the
        // player assumes it at the centre until seen, and goes.
        [Fact]
        public void Attack_PlayerThatMissedTheSetUpStillGoes()
        {
            ExtendedPlayer player = new ExtendedPlayer(7);   // never beamed: the server has it at (-7, 0) facing +x
            Match.Play("--kickoff 0 --ball -9,0 --cycles 200", player);

            Assert.Equal(PlayerAction.WalkTo, player.currentAction);
        }

        // Goalkeeping: the goalie moves, blocks or dives when the ball rolls at its goal.
        [Fact]
        public void Goalkeeping_GoalieActsOnABallRollingAtTheGoal()
        {
            Goalie goalie = new Goalie(1);
            Match.Play("--ball -5,0,-2,0 --cycles 230", goalie);

            Assert.Matches("Walk|Turn|Dive|Split", goalie.currentAction.ToString());
        }

        // Fall and get-up: a fall read from the accelerometer starts the matching get-up.
        [Theory]
        [InlineData("back", PlayerAction.GetupFromBack)]
        [InlineData("belly", PlayerAction.GetupFromBelly)]
        public void FallAndGetUp_FallenRobotStartsTheMatchingGetUp(string fallen, PlayerAction getUp)
        {
            ExtendedPlayer player = new ExtendedPlayer(5);
            Match.Play("--fallen " + fallen + " --cycles 130", player);

            Assert.Equal(getUp, player.currentAction);
        }
    }
}
