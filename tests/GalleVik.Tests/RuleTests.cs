using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TinMan;
using Xunit;

namespace GalleVik.Tests
{
    /// <summary>The rules the jobs rest on: the say-message layout, the landmark pairs, the fall thresholds.</summary>
    public class RuleTests
    {
        // Team talk: every field of a say comes back from its 20 characters, to one tenth, over the
        // field's ranges, with and without the ball, also where the decimal separator is a comma.
        [Theory]
        [InlineData(1, -15.0, -10.0, 0.0, 0, PlayerAction.Idle, false, "")]
        [InlineData(11, 15.0, 10.0, 6.2, 4, PlayerAction.WalkTo, true, "")]
        [InlineData(6, -3.4, 2.5, 1.2, 2, PlayerAction.WalkTo, true, "de-DE")]
        public void SayMessageRoundTripsEveryField(int unum, double x, double y, double heading, int state, PlayerAction action, bool ball, string culture)
        {
            PlayerRole[] roles = Enumerable.Range(0, 12).Select(i => (PlayerRole)((i + unum) % 14)).ToArray();
            Message sent = new Message(MessageType.teammateInfo);
            sent.SetParameters("KK", unum, x, y, heading, state, action, ball, -x, -y, 12 - unum, roles);
            Message read = new Message(MessageType.teammateInfo);
            CultureInfo before = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo(culture);
            string text = sent.FormatMessage();
            try
            {
                read.ParseMessage(text);
            }
            finally
            {
                CultureInfo.CurrentCulture = before;
            }

            Assert.Equal(20, text.Length);
            Assert.True(Message.IsKKMessage(text, MessageType.teammateInfo));
            Assert.Equal(new object[] { unum, state, action, ball, 12 - unum },
                         new object[] { read.playerNo, read.playerState, read.playerAction, read.ballBroadcasted, read.mainAttacker });
            Assert.Equal(roles.Skip(2), read.roles.Skip(2));
            double[] want = ball ? new[] { x, y, heading, -x, -y } : new[] { x, y, heading };
            double[] got = new[] { read.playerX, read.playerY, read.playerOrient, read.ballX, read.ballY };
            for (int i = 0; i < want.Length; i++)
            {
                Assert.InRange(got[i] - want[i], -0.11, 0.11);
            }
        }

        private static readonly Dictionary<string, double[]> Landmarks = new Dictionary<string, double[]>
        {
            { "G1L", new[] { -15, 1.05 } }, { "G2L", new[] { -15, -1.05 } }, { "G1R", new[] { 15, 1.05 } }, { "G2R", new[] { 15, -1.05 } },
            { "F1L", new[] { -15.0, 10 } }, { "F2L", new[] { -15.0, -10 } }, { "F1R", new[] { 15.0, 10 } }, { "F2R", new[] { 15.0, -10 } },
        };

        /// <summary>How the point (px, py) is seen from (x, y) with the camera turned to turn degrees.</summary>
        private static string Pol(double px, double py, double x, double y, double turn)
        {
            double dx = px - x, dy = py - y;
            double seen = Math.IEEERemainder(Math.Atan2(dy, dx) * 180 / Math.PI - turn, 360);
            return FormattableString.Invariant($"(pol {Math.Sqrt(dx * dx + dy * dy)} {seen} 0)");
        }

        // Localization: each of the 14 landmark pairs alone gives back the pose it was seen from
        // (x -4, y 3, heading 40 degrees, head turned 15 degrees).
        [Theory]
        [InlineData("G2R", "F2R")] [InlineData("G2R", "G1R")] [InlineData("G1R", "F1R")] [InlineData("G2L", "F2L")]
        [InlineData("G2L", "G1L")] [InlineData("G1L", "F1L")] [InlineData("F1R", "F1L")] [InlineData("F2R", "F2L")]
        [InlineData("G2R", "F1R")] [InlineData("G1R", "F2R")] [InlineData("F1R", "F2R")] [InlineData("G2L", "F1L")]
        [InlineData("G1L", "F2L")] [InlineData("F1L", "F2L")]
        public void LocalizerSolvesEachLandmarkPair(string first, string second)
        {
            double x = -4, y = 3, heading = 40, pan = 15;
            string see = "(See";
            foreach (string name in new[] { first, second })
            {
                see += " (" + name + " " + Pol(Landmarks[name][0], Landmarks[name][1], x, y, heading + pan) + ")";
            }
            PerceptorState state = PerceptorState.Parse(see + ")", new NaoBody(0), "GalleVik", null);
            Localizer localizer = new Localizer();
            for (int i = 0; i < 30; i++)   // the position is Kalman-filtered from (0, 0): let it settle
            {
                localizer.localize(state, 0, PlayerAction.Idle, FieldSide.Left, pan * Math.PI / 180);
            }

            Assert.InRange(localizer.Position.X - x, -0.01, 0.01);
            Assert.InRange(localizer.Position.Y - y, -0.01, 0.01);
            Assert.InRange(localizer.Orientation2 - heading * Math.PI / 180, -0.001, 0.001);
        }

        // Localization from one post and the goal line through it, seen from (10, 2) at 20 degrees:
        // the right side gets the same solve turned half round, like the pair solves.
        [Theory]
        [InlineData(FieldSide.Left, 10, 2, 20)]
        [InlineData(FieldSide.Right, -10, -2, 200)]
        public void LocalizerSolvesOnePostWithTheGoalLine(FieldSide side, double wantX, double wantY, double wantHeading)
        {
            double x = 10, y = 2, heading = 20;
            string see = "(See (G2R " + Pol(15, -1.05, x, y, heading) + ") (L " + Pol(15, -10, x, y, heading) + " "
                + Pol(15, 10, x, y, heading) + "))";
            PerceptorState state = PerceptorState.Parse(see, new NaoBody(0), "GalleVik", null);
            Localizer localizer = new Localizer();
            for (int i = 0; i < 30; i++)
            {
                localizer.localize(state, 0, PlayerAction.Idle, side, 0);
            }

            Assert.InRange(localizer.Position.X - wantX, -0.01, 0.01);
            Assert.InRange(localizer.Position.Y - wantY, -0.01, 0.01);
            Assert.InRange(localizer.Orientation2 - wantHeading * Math.PI / 180, -0.001, 0.001);
        }

        // Role assignment: the attacker vote goes to the teammate nearest the ball, and one that is
        // getting up (state Failure) away from the ball is pushed back behind the next one.
        [Fact]
        public void AttackerVoteSkipsATeammateGettingUp()
        {
            ExtendedPlayer player = new ExtendedPlayer(3);
            player.ballpos = new Vector3(5, 5, 0);
            player.teammates[5].pos = new Vector3(5, 4, 0);
            player.teammates[6].pos = new Vector3(5, 3, 0);
            player.teammates[5].orientation = player.teammates[6].orientation = Math.PI / 2;

            Assert.Equal(5, player.costFunction.PlayerWithMinimalCostFunction(player.ballpos.Value, 1, 3, 0));
            player.teammates[5].state = (int)PlayerState.Failure;
            Assert.Equal(6, player.costFunction.PlayerWithMinimalCostFunction(player.ballpos.Value, 1, 3, 0));
        }

        // Fall: the filtered accelerometer (m/s^2, torso frame) gives the fall; upright (z > 5) wins,
        // then |y| >= 3 (back or belly), then |x| >= 3 (side).
        [Theory]
        [InlineData(0, 0, 9.81, FallDirection.None)]
        [InlineData(0, 9.81, 5.1, FallDirection.None)]
        [InlineData(0, 3, 5, FallDirection.Back)]
        [InlineData(0, -3, 5, FallDirection.Belly)]
        [InlineData(0, 2.9, 4, FallDirection.None)]
        [InlineData(-3, 0, 0, FallDirection.Right)]
        [InlineData(3, 2.9, 0, FallDirection.Left)]
        [InlineData(9.81, 9.81, 0, FallDirection.Back)]
        public void HasFallenThresholds(double x, double y, double z, FallDirection expected)
        {
            Locomotor locomotor = new Locomotor(new NaoBody(0), new Localizer(), null, null);

            Assert.Equal(expected, locomotor.hasFallen(new Vector3(x, y, z)));
        }
    }
}
