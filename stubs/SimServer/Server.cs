// A plain stand-in for the league's 3D match server: no physics; keeps only the
// cycle count, the play mode, each agent's pose (from its beams), its joint angles
// (integrated from the commanded hinge speeds), the ball (fixed or moving at a
// constant velocity) and the says (see README).
//
// This file: the lock-step cycle loop, the agents' state, the message texts and the
// wire format (4-byte big-endian length, then ASCII S-expression text).

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SimServer
{
    internal sealed class Agent
    {
        // Hinge perceptor names, in the order they are sent; effector names replace "j" by "e".
        public static readonly string[] Joints =
        {
            "hj1", "hj2",
            "laj1", "laj2", "laj3", "laj4",
            "raj1", "raj2", "raj3", "raj4",
            "llj1", "llj2", "llj3", "llj4", "llj5", "llj6",
            "rlj1", "rlj2", "rlj3", "rlj4", "rlj5", "rlj6",
        };

        public TcpClient Client;
        public NetworkStream Stream;
        public string Team;
        public bool Left;
        public int Unum;
        public double X;               // global metres, left team plays toward +x
        public double Y;
        public double Heading;         // global degrees, counter-clockwise from +x
        public readonly double[] Angles = new double[Joints.Length];   // degrees
        public readonly double[] Speeds = new double[Joints.Length];   // rad/s

        public string Name
        {
            get { return Team + " " + Unum.ToString(CultureInfo.InvariantCulture); }
        }
    }

    internal sealed class Say
    {
        public Agent Speaker;
        public double X;
        public double Y;
        public double Time;
        public string Text;
    }

    internal sealed class Server
    {
        private const double CycleSeconds = 0.02;
        private const double CameraHeight = 0.5;
        private const double HalfViewAngle = 60.0;
        private const int StartGraceMilliseconds = 500;

        private static readonly string[] LandmarkNames = { "G1L", "G2L", "G1R", "G2R", "F1L", "F2L", "F1R", "F2R" };
        private static readonly double[,] Landmarks =
        {
            { -15, 1.05, 0.8 }, { -15, -1.05, 0.8 }, { 15, 1.05, 0.8 }, { 15, -1.05, 0.8 },
            { -15, 10, 0 }, { -15, -10, 0 }, { 15, 10, 0 }, { 15, -10, 0 },
        };

        private readonly Options options;
        private readonly TcpListener listener;
        private readonly object gate = new object();
        private readonly List<Agent> joining = new List<Agent>();     // guarded by gate
        private readonly List<Agent> agents = new List<Agent>();      // main loop only
        private string leftTeam;                                      // guarded by gate
        private string rightTeam;                                     // guarded by gate
        private List<Say> heardNext = new List<Say>();
        private long cycle;
        private double ballX;
        private double ballY;

        public Server(Options options, TcpListener listener)
        {
            this.options = options;
            this.listener = listener;
            ballX = options.BallX;
            ballY = options.BallY;
        }

        public void Run()
        {
            Thread acceptor = new Thread(AcceptLoop);
            acceptor.IsBackground = true;
            acceptor.Start();

            while (options.Cycles < 0 || cycle < options.Cycles)
            {
                lock (gate)
                {
                    while (agents.Count == 0 && joining.Count == 0)
                    {
                        Monitor.Wait(gate);
                    }
                    if (cycle == 0)
                    {
                        // Agents started together join together: the clock starts only once no
                        // further init has come for a moment (Join pulses the gate).
                        while (Monitor.Wait(gate, StartGraceMilliseconds))
                        {
                        }
                    }
                    agents.AddRange(joining);
                    joining.Clear();
                }

                List<Say> heardNow = heardNext;
                heardNext = new List<Say>();
                foreach (Agent agent in agents.ToArray())
                {
                    Send(agent, BuildMessage(agent, heardNow));
                }
                foreach (Agent agent in agents.ToArray())
                {
                    ReadReply(agent);
                }

                foreach (Agent agent in agents)
                {
                    for (int i = 0; i < Agent.Joints.Length; i++)
                    {
                        // Angles grow with no limit here. In the league server, each hinge stops
                        // at the ends of its range, and physics decides how far it actually turns.
                        agent.Angles[i] += agent.Speeds[i] * CycleSeconds * 180.0 / Math.PI;
                    }
                }
                // The ball keeps a constant velocity, with no friction or collisions. It stays
                // where it is once it leaves the 30 by 20 m field, unlike the league server's
                // simulated ball.
                if (Math.Abs(ballX) <= 15 && Math.Abs(ballY) <= 10)
                {
                    ballX += options.BallVX * CycleSeconds;
                    ballY += options.BallVY * CycleSeconds;
                }
                cycle++;
            }

            listener.Stop();
            foreach (Agent agent in agents)
            {
                agent.Client.Close();
            }
            lock (gate)
            {
                foreach (Agent agent in joining)
                {
                    agent.Client.Close();
                }
            }
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    return;
                }
                Thread thread = new Thread(() => Handshake(client));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        // Reads the agent's messages until its init, then queues it for the next cycle.
        private void Handshake(TcpClient client)
        {
            try
            {
                client.NoDelay = true;
                NetworkStream stream = client.GetStream();
                while (true)
                {
                    string text = ReadMessage(stream);
                    if (text == null)
                    {
                        client.Close();
                        return;
                    }
                    foreach (Node node in Node.ParseAll(text))
                    {
                        if (node.Head != "init")
                        {
                            continue;
                        }
                        string team = node.Find("teamname");
                        int unum;
                        if (!int.TryParse(node.Find("unum"), NumberStyles.Integer, CultureInfo.InvariantCulture, out unum))
                        {
                            unum = 0;
                        }
                        Join(client, stream, team == null ? "NoName" : team, unum);
                        return;
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                client.Close();
            }
        }

        private void Join(TcpClient client, NetworkStream stream, string team, int unum)
        {
            lock (gate)
            {
                if (leftTeam == null || leftTeam == team)
                {
                    leftTeam = team;
                }
                else if (rightTeam == null || rightTeam == team)
                {
                    rightTeam = team;
                }
                else
                {
                    Console.Error.WriteLine("refused a third team: " + team);
                    client.Close();
                    return;
                }
                Agent agent = new Agent();
                agent.Client = client;
                agent.Stream = stream;
                agent.Team = team;
                agent.Left = team == leftTeam;
                // An unum of 0 stays 0 here, so such agents share a number and a starting place.
                // The league server hands out a free number instead.
                agent.Unum = unum;
                agent.X = agent.Left ? -unum : unum;
                agent.Heading = agent.Left ? 0 : 180;
                joining.Add(agent);
                Console.Error.WriteLine("joined: " + agent.Name + (agent.Left ? " (left)" : " (right)"));
                Monitor.PulseAll(gate);
            }
        }

        private void Drop(Agent agent)
        {
            if (agents.Remove(agent))
            {
                Console.Error.WriteLine("cycle " + cycle.ToString(CultureInfo.InvariantCulture) + " dropped: " + agent.Name);
                agent.Client.Close();
            }
        }

        private void Send(Agent agent, string text)
        {
            byte[] body = Encoding.ASCII.GetBytes(text);
            byte[] frame = new byte[body.Length + 4];
            frame[0] = (byte)(body.Length >> 24);
            frame[1] = (byte)(body.Length >> 16);
            frame[2] = (byte)(body.Length >> 8);
            frame[3] = (byte)body.Length;
            Buffer.BlockCopy(body, 0, frame, 4, body.Length);
            try
            {
                agent.Stream.Write(frame, 0, frame.Length);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                Drop(agent);
            }
        }

        // Returns null when the peer has closed the connection.
        private static string ReadMessage(NetworkStream stream)
        {
            try
            {
                byte[] header = new byte[4];
                stream.ReadExactly(header, 0, 4);
                int length = (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3];
                if (length < 0 || length > (1 << 20))
                {
                    throw new IOException("bad message length " + length.ToString(CultureInfo.InvariantCulture));
                }
                byte[] body = new byte[length];
                stream.ReadExactly(body, 0, length);
                return Encoding.ASCII.GetString(body);
            }
            catch (EndOfStreamException)
            {
                return null;
            }
        }

        // Reads and applies the agent's messages until one of them ends the cycle with (syn).
        private void ReadReply(Agent agent)
        {
            if (!agents.Contains(agent))
            {
                return;
            }
            try
            {
                bool synced = false;
                while (!synced)
                {
                    string text = ReadMessage(agent.Stream);
                    if (text == null)
                    {
                        Drop(agent);
                        return;
                    }
                    foreach (Node node in Node.ParseAll(text))
                    {
                        if (node.Head == "syn")
                        {
                            synced = true;
                        }
                        else
                        {
                            Apply(agent, node);
                        }
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                Drop(agent);
            }
        }

        private void Apply(Agent agent, Node node)
        {
            string head = node.Head;
            // A beam is applied in any play mode here. The league server accepts beams only before
            // kick-off and after a goal.
            if (head == "beam" && node.Items.Count >= 4)
            {
                double x = node.Number(1);
                double y = node.Number(2);
                double rotation = node.Number(3);
                agent.X = agent.Left ? x : -x;
                agent.Y = agent.Left ? y : -y;
                agent.Heading = Normalize(agent.Left ? rotation : rotation + 180);
                Log(agent, node.Raw);
            }
            else if (head == "say" && node.Items.Count >= 2)
            {
                Say say = new Say();
                say.Speaker = agent;
                say.X = agent.X;
                say.Y = agent.Y;
                say.Time = cycle * CycleSeconds;
                say.Text = node.Items[1].Atom;
                // Every say is queued for all agents, whatever its length or the speaker's
                // distance. The league server cuts long messages to 20 characters and limits the
                // hearing range and how many messages an agent hears each cycle.
                heardNext.Add(say);
                Log(agent, node.Raw);
            }
            else if (head != null && node.Items.Count >= 2)
            {
                int index = Array.IndexOf(Agent.Joints, head.Replace('e', 'j'));
                if (index >= 0 && head.Contains('e'))
                {
                    agent.Speeds[index] = node.Number(1);
                }
            }
        }

        private void Log(Agent agent, string command)
        {
            Console.Out.WriteLine("cycle " + cycle.ToString(CultureInfo.InvariantCulture) + " " + agent.Name + " " + command);
            Console.Out.Flush();
        }

        private string PlayMode()
        {
            if (cycle < options.KickOffCycle)
            {
                return "BeforeKickOff";
            }
            return cycle < options.KickOffCycle + 10L ? "KickOff_Left" : "PlayOn";
        }

        private string BuildMessage(Agent agent, List<Say> heard)
        {
            StringBuilder s = new StringBuilder(2048);
            double gameTime = Math.Max(0, cycle - options.KickOffCycle) * CycleSeconds;
            s.Append("(time (now ").Append(F(cycle * CycleSeconds)).Append("))");
            s.Append("(GS (unum ").Append(agent.Unum.ToString(CultureInfo.InvariantCulture));
            s.Append(")(team ").Append(agent.Left ? "left" : "right");
            s.Append(")(t ").Append(F(gameTime)).Append(")(pm ").Append(PlayMode()).Append("))");
            s.Append("(GYR (n torso)(rt 0.00 0.00 0.00))");
            string acc = "0.00 0.00 9.81";
            if (options.Fallen != null && cycle >= options.KickOffCycle)
            {
                acc = options.Fallen == "back" ? "0.00 9.81 0.00" : "0.00 -9.81 0.00";
            }
            s.Append("(ACC (n torso)(a ").Append(acc).Append("))");
            for (int i = 0; i < Agent.Joints.Length; i++)
            {
                s.Append("(HJ (n ").Append(Agent.Joints[i]).Append(")(ax ").Append(F(agent.Angles[i])).Append("))");
            }
            // Foot forces are fixed at 22 N under each foot, whatever the pose or a fall. The
            // league server reports the measured contact.
            s.Append("(FRP (n lf)(c 0.00 0.00 0.00)(f 0.00 0.00 22.00))");
            s.Append("(FRP (n rf)(c 0.00 0.00 0.00)(f 0.00 0.00 22.00))");
            if (cycle % 3 == 0)
            {
                AppendSee(s, agent);
            }
            foreach (Say say in heard)
            {
                s.Append("(hear ").Append(F(say.Time)).Append(' ');
                if (say.Speaker == agent)
                {
                    s.Append("self");
                }
                else
                {
                    double direction = Degrees(Math.Atan2(say.Y - agent.Y, say.X - agent.X)) - agent.Heading;
                    s.Append(F(Normalize(direction)));
                }
                s.Append(' ').Append(say.Text).Append(')');
            }
            return s.ToString();
        }

        private void AppendSee(StringBuilder s, Agent agent)
        {
            double cameraHeading = agent.Heading + agent.Angles[0];
            double tilt = agent.Angles[1];
            string pol;
            // Only goal posts, corner flags, the ball and other players' heads are seen here, with
            // exact values. The league server also reports field lines and other body parts, and
            // adds noise.
            s.Append("(See");
            for (int i = 0; i < LandmarkNames.Length; i++)
            {
                pol = Polar(agent, cameraHeading, tilt, Landmarks[i, 0], Landmarks[i, 1], Landmarks[i, 2]);
                if (pol != null)
                {
                    s.Append(" (").Append(LandmarkNames[i]).Append(' ').Append(pol).Append(')');
                }
            }
            pol = Polar(agent, cameraHeading, tilt, ballX, ballY, 0.04);
            if (pol != null)
            {
                s.Append(" (B ").Append(pol).Append(')');
            }
            foreach (Agent other in agents)
            {
                if (other == agent)
                {
                    continue;
                }
                pol = Polar(agent, cameraHeading, tilt, other.X, other.Y, CameraHeight);
                if (pol != null)
                {
                    s.Append(" (P (team ").Append(other.Team).Append(")(id ").Append(other.Unum.ToString(CultureInfo.InvariantCulture));
                    s.Append(")(head ").Append(pol).Append("))");
                }
            }
            s.Append(')');
        }

        // "(pol distance horizontal vertical)" as seen from the agent's camera, or null
        // when the object lies outside the +-60 degree horizontal view.
        private static string Polar(Agent agent, double cameraHeading, double tilt, double x, double y, double z)
        {
            double dx = x - agent.X;
            double dy = y - agent.Y;
            double dz = z - CameraHeight;
            double ground = Math.Sqrt(dx * dx + dy * dy);
            double horizontal = Normalize(Degrees(Math.Atan2(dy, dx)) - cameraHeading);
            // Only the horizontal angle is checked here. The league server's view is also limited
            // vertically.
            if (Math.Abs(horizontal) > HalfViewAngle)
            {
                return null;
            }
            double vertical = Degrees(Math.Atan2(dz, ground)) - tilt;
            double distance = Math.Sqrt(ground * ground + dz * dz);
            return "(pol " + F(distance) + " " + F(horizontal) + " " + F(vertical) + ")";
        }

        private static double Degrees(double radians)
        {
            return radians * 180.0 / Math.PI;
        }

        // Brings an angle in degrees into (-180, 180].
        private static double Normalize(double degrees)
        {
            double a = Math.IEEERemainder(degrees, 360.0);
            return a <= -180.0 ? a + 360.0 : a;
        }

        private static string F(double value)
        {
            double rounded = Math.Round(value, 2);
            if (rounded == 0)
            {
                rounded = 0;   // no "-0.00"
            }
            return rounded.ToString("0.00", CultureInfo.InvariantCulture);
        }
    }

    // A parsed S-expression: an atom, or a list of nodes; Raw is the list's source text.
    internal sealed class Node
    {
        public string Atom;
        public List<Node> Items;
        public string Raw;

        public string Head
        {
            get { return Items != null && Items.Count > 0 ? Items[0].Atom : null; }
        }

        // The atom after the head of the first child list named name, e.g. Find("unum") on (init (unum 9)).
        public string Find(string name)
        {
            foreach (Node item in Items)
            {
                if (item.Head == name && item.Items.Count >= 2)
                {
                    return item.Items[1].Atom;
                }
            }
            return null;
        }

        public double Number(int index)
        {
            double value;
            string atom = Items[index].Atom;
            return atom != null && double.TryParse(atom, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public static List<Node> ParseAll(string text)
        {
            List<Node> top = new List<Node>();
            int position = 0;
            while (true)
            {
                while (position < text.Length && text[position] != '(')
                {
                    position++;
                }
                if (position >= text.Length)
                {
                    return top;
                }
                top.Add(ParseList(text, ref position));
            }
        }

        // Parses the list starting at text[position] == '('; an unclosed list ends at the text's end.
        private static Node ParseList(string text, ref int position)
        {
            int start = position;
            Node list = new Node();
            list.Items = new List<Node>();
            position++;
            while (position < text.Length)
            {
                char c = text[position];
                if (c == ')')
                {
                    position++;
                    break;
                }
                if (c == '(')
                {
                    list.Items.Add(ParseList(text, ref position));
                }
                else if (char.IsWhiteSpace(c))
                {
                    position++;
                }
                else
                {
                    int atomStart = position;
                    while (position < text.Length && text[position] != '(' && text[position] != ')' && !char.IsWhiteSpace(text[position]))
                    {
                        position++;
                    }
                    Node atom = new Node();
                    atom.Atom = text.Substring(atomStart, position - atomStart);
                    list.Items.Add(atom);
                }
            }
            list.Raw = text.Substring(start, position - start);
            return list;
        }
    }
}
