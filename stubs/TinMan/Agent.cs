// A stand-in for the TinMan agent library, which no package registry serves: written from the
// GalleVik agent's calls, with only the members it uses (see README). This file: the agent types
// and the host that plays one agent against the match server over TCP.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace TinMan
{
    public interface IAgent
    {
        NaoBody Body { get; }
        ISimulationContext Context { get; set; }
        void Think(PerceptorState state);
    }

    /// <summary>What an agent may do besides moving its hinges, and what it knows of the match.</summary>
    public interface ISimulationContext
    {
        FieldSide TeamSide { get; }
        /// <summary>Moves the robot to (x, y) facing rotation; the server allows it before kick-off and after goals.</summary>
        void Beam(double x, double y, Angle rotation);
        /// <summary>Sends a message that teammates hear in the next cycle.</summary>
        void Say(string message);
    }

    public abstract class AgentBase<TBody> : IAgent where TBody : NaoBody
    {
        protected AgentBase(TBody body)
        {
            Body = body;
        }

        public TBody Body { get; private set; }
        NaoBody IAgent.Body { get { return Body; } }
        public ISimulationContext Context { get; set; }

        public virtual void Think(PerceptorState state)
        {
        }
    }

    /// <summary>Connects an agent to the match server and runs it until the server closes.</summary>
    public sealed class AgentHost
    {
        public AgentHost()
        {
            PortNumber = 3100;
        }

        public string HostName { get; set; }
        public int PortNumber { get; set; }
        public string TeamName { get; set; }
        /// <summary>The squad number asked for in init; 0 lets the server choose.</summary>
        public int DesiredUniformNumber { get; set; }

        public void Run(IAgent agent)
        {
            using (var client = new TcpClient(HostName, PortNumber))
            {
                client.NoDelay = true;
                Stream stream = client.GetStream();
                var context = new SimulationContext();
                agent.Context = context;
                var sentSpeeds = new Dictionary<Hinge, double>();

                Send(stream, "(scene rsg/agent/nao/nao_hetero.rsg " + agent.Body.RobotType + ")");
                Send(stream, "(init (unum " + DesiredUniformNumber + ")(teamname " + TeamName + "))");

                PerceptorState state = null;
                string message;
                while ((message = Receive(stream)) != null)
                {
                    state = PerceptorState.Parse(message, agent.Body, TeamName, state);
                    context.TeamSide = state.TeamSide;
                    agent.Think(state);

                    var commands = new StringBuilder();
                    foreach (Hinge hinge in agent.Body.AllHinges)
                    {
                        double speed = hinge.DesiredSpeed.RadiansPerSecond;
                        if (!sentSpeeds.TryGetValue(hinge, out double sent) || sent != speed)
                        {
                            commands.Append('(').Append(hinge.EffectorLabel).Append(' ').Append(Format(speed)).Append(')');
                            sentSpeeds[hinge] = speed;
                        }
                    }
                    context.Flush(commands);
                    commands.Append("(syn)");
                    Send(stream, commands.ToString());
                }
            }
        }

        private static string Format(double value)
        {
            return value.ToString("0.#####", CultureInfo.InvariantCulture);
        }

        /// <summary>Writes one message: a 4-byte big-endian length, then the text.</summary>
        private static void Send(Stream stream, string text)
        {
            byte[] body = Encoding.ASCII.GetBytes(text);
            byte[] frame = new byte[4 + body.Length];
            frame[0] = (byte)(body.Length >> 24);
            frame[1] = (byte)(body.Length >> 16);
            frame[2] = (byte)(body.Length >> 8);
            frame[3] = (byte)body.Length;
            Buffer.BlockCopy(body, 0, frame, 4, body.Length);
            stream.Write(frame, 0, frame.Length);
            stream.Flush();
        }

        /// <summary>Reads one message, or null when the server has closed the connection.</summary>
        private static string Receive(Stream stream)
        {
            try
            {
                byte[] prefix = new byte[4];
                stream.ReadExactly(prefix);
                byte[] body = new byte[(prefix[0] << 24) | (prefix[1] << 16) | (prefix[2] << 8) | prefix[3]];
                stream.ReadExactly(body);
                return Encoding.ASCII.GetString(body);
            }
            catch (Exception e) when (e is EndOfStreamException || e is IOException)
            {
                return null;
            }
        }

        /// <summary>Queues the beam and say commands until the host sends the cycle's reply.</summary>
        private sealed class SimulationContext : ISimulationContext
        {
            private string beam;
            private string say;

            public FieldSide TeamSide { get; set; }

            public void Beam(double x, double y, Angle rotation)
            {
                beam = "(beam " + Format(x) + " " + Format(y) + " " + Format(rotation.Degrees) + ")";
            }

            public void Say(string message)
            {
                say = "(say " + message + ")";
            }

            public void Flush(StringBuilder commands)
            {
                commands.Append(beam).Append(say);
                beam = null;
                say = null;
            }
        }
    }
}
