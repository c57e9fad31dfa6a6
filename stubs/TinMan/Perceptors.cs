// A stand-in for the TinMan agent library, which no package registry serves: written from the
// GalleVik agent's calls, with only the members it uses (see README). This file: what the agent
// perceives each cycle, read from the server's S-expression message.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TinMan
{
    /// <summary>
    /// Turns one server message into a PerceptorState. SExpression.ParseAll splits the text into
    /// top-level lists, throwing FormatException on an unmatched bracket, and Parse handles each
    /// list by its head word, skipping any head it does not know. Hinge angles are converted from
    /// degrees and written straight into the matching body Hinge, looked up by perceptor label. The
    /// play mode, team side and game time start from the previous state, so pass the last result
    /// back in each time; an unlisted play-mode word gives Unknown. A See list goes to ReadVision,
    /// which fills the landmark, player and line lists; when there is none they stay empty and
    /// BallPosition stays null.
    /// </summary>
    public enum FieldSide
    {
        Unknown,
        Left,
        Right
    }

    public enum PlayMode
    {
        Unknown,
        BeforeKickOff,
        KickOffLeft,
        KickOffRight,
        PlayOn,
        KickInLeft,
        KickInRight,
        CornerKickLeft,
        CornerKickRight,
        GoalKickLeft,
        GoalKickRight,
        OffsideLeft,
        OffsideRight,
        GameOver,
        GoalLeft,
        GoalRight,
        FreeKickLeft,
        FreeKickRight
    }

    /// <summary>The seen goal posts and corner flags; "Top" is the +y side, "Left" the -x side.</summary>
    public enum Landmark
    {
        FlagLeftTop,
        FlagLeftBottom,
        FlagRightTop,
        FlagRightBottom,
        GoalLeftTop,
        GoalLeftBottom,
        GoalRightTop,
        GoalRightBottom
    }

    public sealed class GyroState
    {
        public GyroState(double x, double y, double z)
        {
            XOrientation = x;
            YOrientation = y;
            ZOrientation = z;
        }

        public double XOrientation { get; private set; }
        public double YOrientation { get; private set; }
        public double ZOrientation { get; private set; }
    }

    public sealed class AccelerometerState
    {
        public AccelerometerState(Vector3 accelerationVector)
        {
            AccelerationVector = accelerationVector;
        }

        public Vector3 AccelerationVector { get; private set; }
    }

    /// <summary>A foot's force resistance perceptor, sent while the foot touches the ground.</summary>
    public sealed class ForceState
    {
        public ForceState(string label)
        {
            Label = label;
        }

        public string Label { get; private set; }
    }

    public sealed class LandmarkPosition
    {
        public LandmarkPosition(Landmark landmark, Polar polarPosition)
        {
            Landmark = landmark;
            PolarPosition = polarPosition;
        }

        public Landmark Landmark { get; private set; }
        public Polar PolarPosition { get; private set; }
    }

    /// <summary>One seen part of a player (head, arms, feet).</summary>
    public sealed class BodyPartPosition
    {
        public BodyPartPosition(Polar polarPosition)
        {
            PolarPosition = polarPosition;
        }

        public Polar PolarPosition { get; private set; }
    }

    public sealed class PlayerPosition
    {
        public PlayerPosition(int playerId, IEnumerable<BodyPartPosition> partPositions)
        {
            PlayerId = playerId;
            PartPositions = partPositions;
        }

        public int PlayerId { get; private set; }
        public IEnumerable<BodyPartPosition> PartPositions { get; private set; }
    }

    /// <summary>A seen field line, by the positions of its two ends.</summary>
    public sealed class VisibleLine
    {
        public VisibleLine(Polar end1, Polar end2)
        {
            End1 = end1;
            End2 = end2;
        }

        public Polar End1 { get; private set; }
        public Polar End2 { get; private set; }
    }

    /// <summary>A say message heard, the agent's own or another's.</summary>
    public sealed class HeardMessage
    {
        public HeardMessage(bool isFromSelf, string text)
        {
            IsFromSelf = isFromSelf;
            Text = text;
        }

        public bool IsFromSelf { get; private set; }
        public string Text { get; private set; }
    }

    /// <summary>Everything perceived in one server message.</summary>
    public sealed class PerceptorState
    {
        public TimeSpan SimulationTime { get; internal set; }
        public TimeSpan GameTime { get; internal set; }
        public PlayMode PlayMode { get; internal set; }
        public FieldSide TeamSide { get; internal set; }
        public IEnumerable<GyroState> GyroStates { get; internal set; }
        public IEnumerable<AccelerometerState> AccelerometerStates { get; internal set; }
        public IEnumerable<ForceState> ForceStates { get; internal set; }
        public IEnumerable<LandmarkPosition> LandmarkPositions { get; internal set; }
        public Polar? BallPosition { get; internal set; }
        public IEnumerable<PlayerPosition> TeamMatePositions { get; internal set; }
        public IEnumerable<PlayerPosition> OppositionPositions { get; internal set; }
        public IEnumerable<VisibleLine> VisibleLines { get; internal set; }
        public IEnumerable<HeardMessage> HeardMessages { get; internal set; }

        private static readonly Dictionary<string, PlayMode> PlayModes = new Dictionary<string, PlayMode>
        {
            { "BeforeKickOff", PlayMode.BeforeKickOff },
            { "KickOff_Left", PlayMode.KickOffLeft },
            { "KickOff_Right", PlayMode.KickOffRight },
            { "PlayOn", PlayMode.PlayOn },
            { "KickIn_Left", PlayMode.KickInLeft },
            { "KickIn_Right", PlayMode.KickInRight },
            { "corner_kick_left", PlayMode.CornerKickLeft },
            { "corner_kick_right", PlayMode.CornerKickRight },
            { "goal_kick_left", PlayMode.GoalKickLeft },
            { "goal_kick_right", PlayMode.GoalKickRight },
            { "offside_left", PlayMode.OffsideLeft },
            { "offside_right", PlayMode.OffsideRight },
            { "GameOver", PlayMode.GameOver },
            { "Goal_Left", PlayMode.GoalLeft },
            { "Goal_Right", PlayMode.GoalRight },
            { "free_kick_left", PlayMode.FreeKickLeft },
            { "free_kick_right", PlayMode.FreeKickRight }
        };

        private static readonly Dictionary<string, Landmark> Landmarks = new Dictionary<string, Landmark>
        {
            { "F1L", Landmark.FlagLeftTop },
            { "F2L", Landmark.FlagLeftBottom },
            { "F1R", Landmark.FlagRightTop },
            { "F2R", Landmark.FlagRightBottom },
            { "G1L", Landmark.GoalLeftTop },
            { "G2L", Landmark.GoalLeftBottom },
            { "G1R", Landmark.GoalRightTop },
            { "G2R", Landmark.GoalRightBottom }
        };

        /// <summary>
        /// Reads one server message. Hinge angles (HJ) go straight into the body; the play mode and
        /// team side, which the server sends only now and then, are carried over from the last state.
        /// </summary>
        public static PerceptorState Parse(string message, NaoBody body, string teamName, PerceptorState last)
        {
            var state = new PerceptorState
            {
                PlayMode = last != null ? last.PlayMode : PlayMode.Unknown,
                TeamSide = last != null ? last.TeamSide : FieldSide.Unknown,
                GameTime = last != null ? last.GameTime : TimeSpan.Zero
            };
            var gyros = new List<GyroState>();
            var accelerometers = new List<AccelerometerState>();
            var forces = new List<ForceState>();
            var heard = new List<HeardMessage>();
            var hinges = body.AllHinges.ToDictionary(h => h.PerceptorLabel);

            foreach (SExpression node in SExpression.ParseAll(message))
            {
                switch (node.Head)
                {
                    case "time":
                        state.SimulationTime = TimeSpan.FromSeconds(node.Find("now").Number(1));
                        break;
                    case "GS":
                        foreach (SExpression item in node.Lists)
                        {
                            if (item.Head == "team") state.TeamSide = item.Atom(1) == "left" ? FieldSide.Left : FieldSide.Right;
                            else if (item.Head == "t") state.GameTime = TimeSpan.FromSeconds(item.Number(1));
                            else if (item.Head == "pm") state.PlayMode = PlayModes.TryGetValue(item.Atom(1), out PlayMode mode) ? mode : PlayMode.Unknown;
                        }
                        break;
                    case "GYR":
                        SExpression rt = node.Find("rt");
                        gyros.Add(new GyroState(rt.Number(1), rt.Number(2), rt.Number(3)));
                        break;
                    case "ACC":
                        accelerometers.Add(new AccelerometerState(node.Find("a").Vector(1)));
                        break;
                    case "HJ":
                        if (hinges.TryGetValue(node.Find("n").Atom(1), out Hinge hinge))
                            hinge.Angle = Angle.FromDegrees(node.Find("ax").Number(1));
                        break;
                    case "FRP":
                        forces.Add(new ForceState(node.Find("n").Atom(1)));
                        break;
                    case "See":
                        ReadVision(node, state, teamName);
                        break;
                    case "hear":
                        // (hear TIME self|DIRECTION TEXT), with a team name before TIME in newer servers
                        int at = node.Items.Count == 5 ? 2 : 1;
                        heard.Add(new HeardMessage(node.Atom(at + 1) == "self", node.Atom(at + 2)));
                        break;
                }
            }

            state.GyroStates = gyros;
            state.AccelerometerStates = accelerometers;
            state.ForceStates = forces;
            state.HeardMessages = heard;
            state.LandmarkPositions = state.LandmarkPositions ?? new List<LandmarkPosition>();
            state.TeamMatePositions = state.TeamMatePositions ?? new List<PlayerPosition>();
            state.OppositionPositions = state.OppositionPositions ?? new List<PlayerPosition>();
            state.VisibleLines = state.VisibleLines ?? new List<VisibleLine>();
            return state;
        }

        private static void ReadVision(SExpression see, PerceptorState state, string teamName)
        {
            var landmarks = new List<LandmarkPosition>();
            var teamMates = new List<PlayerPosition>();
            var opponents = new List<PlayerPosition>();
            var lines = new List<VisibleLine>();
            foreach (SExpression item in see.Lists)
            {
                if (Landmarks.TryGetValue(item.Head, out Landmark landmark))
                {
                    landmarks.Add(new LandmarkPosition(landmark, item.Find("pol").Polar()));
                }
                else if (item.Head == "B")
                {
                    state.BallPosition = item.Find("pol").Polar();
                }
                else if (item.Head == "L")
                {
                    var ends = item.Lists.Where(l => l.Head == "pol").ToList();
                    lines.Add(new VisibleLine(ends[0].Polar(), ends[1].Polar()));
                }
                else if (item.Head == "P")
                {
                    bool isTeamMate = item.Find("team").Atom(1) == teamName;
                    SExpression id = item.Find("id");
                    var parts = item.Lists.Where(l => l.Find("pol") != null)
                                          .Select(l => new BodyPartPosition(l.Find("pol").Polar()))
                                          .ToList();
                    var player = new PlayerPosition(id != null ? (int)id.Number(1) : 0, parts);
                    (isTeamMate ? teamMates : opponents).Add(player);
                }
            }
            state.LandmarkPositions = landmarks;
            state.TeamMatePositions = teamMates;
            state.OppositionPositions = opponents;
            state.VisibleLines = lines;
        }
    }

    /// <summary>A node of the server's S-expression text: an atom, or a list of nodes.</summary>
    internal sealed class SExpression
    {
        private SExpression(string atom, List<SExpression> items)
        {
            Text = atom;
            Items = items;
        }

        public string Text { get; private set; }
        public List<SExpression> Items { get; private set; }
        public string Head { get { return Items != null && Items.Count > 0 ? Items[0].Text : null; } }
        public IEnumerable<SExpression> Lists { get { return Items.Where(i => i.Items != null); } }

        public SExpression Find(string head) { return Items == null ? null : Lists.FirstOrDefault(i => i.Head == head); }
        public string Atom(int index) { return Items[index].Text; }
        public double Number(int index) { return double.Parse(Atom(index), NumberStyles.Float, CultureInfo.InvariantCulture); }
        public Vector3 Vector(int index) { return new Vector3(Number(index), Number(index + 1), Number(index + 2)); }
        public Polar Polar() { return new Polar(Number(1), Angle.FromDegrees(Number(2)), Angle.FromDegrees(Number(3))); }

        /// <summary>Reads the top-level lists of a message.</summary>
        public static List<SExpression> ParseAll(string text)
        {
            var stack = new Stack<List<SExpression>>();
            var top = new List<SExpression>();
            var current = top;
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (c == '(')
                {
                    stack.Push(current);
                    current = new List<SExpression>();
                    i++;
                }
                else if (c == ')')
                {
                    if (stack.Count == 0)
                        throw new FormatException("Unbalanced ')' at " + i + " in server message.");
                    var list = new SExpression(null, current);
                    current = stack.Pop();
                    current.Add(list);
                    i++;
                }
                else if (char.IsWhiteSpace(c) || c == '\0')
                {
                    i++;
                }
                else
                {
                    int start = i;
                    while (i < text.Length && text[i] != '(' && text[i] != ')' && !char.IsWhiteSpace(text[i]))
                        i++;
                    current.Add(new SExpression(text.Substring(start, i - start), null));
                }
            }
            if (stack.Count != 0)
                throw new FormatException("Unbalanced '(' in server message.");
            return top;
        }
    }
}
