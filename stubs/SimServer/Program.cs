// A plain stand-in for the league's 3D match server: no physics; keeps only the
// cycle count, the play mode, each agent's pose (from its beams), its joint angles
// (integrated from the commanded hinge speeds), the ball (fixed or moving at a
// constant velocity) and the says (see README).
//
// This file: command line options and the entry point.
//
// Choices made here:
// - Cycle 0 comes once an agent has sent its init and then no other init has come for
//   0.5 s (wall clock), so that agents started together all see cycle 0; until then
//   the server just waits. While no agent is connected at all, the clock stands still.
// - The server sends nothing to an agent before its init; an agent must send its
//   scene and init without waiting for a server message.
// - Cycles are not paced by the wall clock: a cycle ends as soon as every connected
//   agent has replied with (syn); the simulated time still advances 0.02 s a cycle.

using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;

namespace SimServer
{
    internal sealed class Options
    {
        public int Port = 3100;
        public double BallX;
        public double BallY;
        public double BallVX;
        public double BallVY;
        public int KickOffCycle = 100;
        public string Fallen;          // null, "back" or "belly"
        public long Cycles = -1;       // -1: no end

        public const string Usage =
            "usage: SimServer [--port 3100] [--ball X,Y[,VX,VY]] [--kickoff CYCLES] [--fallen back|belly] [--cycles N]";

        public static Options Parse(string[] args)
        {
            Options options = new Options();
            for (int i = 0; i < args.Length; i++)
            {
                string name = args[i];
                if (i + 1 >= args.Length)
                {
                    throw new ArgumentException("missing value for " + name);
                }
                string value = args[++i];
                switch (name)
                {
                    case "--port":
                        options.Port = ParseInt(value, 0, 65535, name);
                        break;
                    case "--kickoff":
                        options.KickOffCycle = ParseInt(value, 0, int.MaxValue, name);
                        break;
                    case "--cycles":
                        options.Cycles = ParseInt(value, 1, int.MaxValue, name);
                        break;
                    case "--fallen":
                        if (value != "back" && value != "belly")
                        {
                            throw new ArgumentException("--fallen takes back or belly");
                        }
                        options.Fallen = value;
                        break;
                    case "--ball":
                        string[] parts = value.Split(',');
                        if (parts.Length != 2 && parts.Length != 4)
                        {
                            throw new ArgumentException("--ball takes X,Y or X,Y,VX,VY");
                        }
                        options.BallX = ParseDouble(parts[0], name);
                        options.BallY = ParseDouble(parts[1], name);
                        if (parts.Length == 4)
                        {
                            options.BallVX = ParseDouble(parts[2], name);
                            options.BallVY = ParseDouble(parts[3], name);
                        }
                        break;
                    default:
                        throw new ArgumentException("unknown option " + name);
                }
            }
            return options;
        }

        private static int ParseInt(string text, int min, int max, string name)
        {
            int value;
            if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) || value < min || value > max)
            {
                throw new ArgumentException("bad value for " + name + ": " + text);
            }
            return value;
        }

        private static double ParseDouble(string text, string name)
        {
            double value;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                throw new ArgumentException("bad value for " + name + ": " + text);
            }
            return value;
        }
    }

    internal static class Program
    {
        public static int Main(string[] args)
        {
            Options options;
            try
            {
                options = Options.Parse(args);
            }
            catch (ArgumentException e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine(Options.Usage);
                return 2;
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, options.Port);
            try
            {
                listener.Start();
            }
            catch (SocketException e)
            {
                Console.Error.WriteLine("cannot listen on 127.0.0.1:" + options.Port + ": " + e.Message);
                return 1;
            }
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Console.Out.WriteLine("listening on 127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture));
            Console.Out.Flush();

            Server server = new Server(options, listener);
            server.Run();
            return 0;
        }
    }
}
