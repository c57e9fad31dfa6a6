using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using TinMan;
using Xunit;

namespace GalleVik.Tests
{
    /// <summary>
    /// Tests that run the server stand-in and redirect the console: one at a time, after the others.
    /// </summary>
    [CollectionDefinition("match", DisableParallelization = true)]
    public sealed class MatchCollection
    {
    }

    /// <summary>
    /// One match: the server stand-in in-process on a loopback port, bounded by --cycles, and each
    /// agent on its own thread; returns the lines that the server and the agents printed.
    /// </summary>
    internal static class Match
    {
        /// <summary>Plays the agents through TinMan's AgentHost, set up as Team.Main sets it up.</summary>
        public static string[] Play(string serverArgs, params Player[] agents)
        {
            return Run(serverArgs, 0, agents.Select(agent => (Action<int>)(port =>
            {
                AgentHost host = new AgentHost();
                host.HostName = "127.0.0.1";
                host.PortNumber = port;
                host.DesiredUniformNumber = agent.playerNo;
                host.TeamName = "GalleVik";
                host.Run(agent);
            })).ToArray());
        }

        /// <summary>Runs the program's entry point (it connects to port 3100) once per argument list.</summary>
        public static string[] PlayTeamMain(string serverArgs, params string[][] argLists)
        {
            return Run(serverArgs, 3100, argLists.Select(args => (Action<int>)(port => TeamMain(args))).ToArray());
        }

        public static void TeamMain(string[] args)
        {
            typeof(Team).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { args });
        }

        /// <summary>The one beam the server logged for squad number unum: cycle, x, y, rotation.</summary>
        public static double[] Beam(string[] lines, int unum)
        {
            string line = Logged(lines, unum, "beam").Single();
            string[] words = line.Replace("(", " ").Replace(")", " ").Split(' ', StringSplitOptions.RemoveEmptyEntries);
            return new[] { words[1], words[5], words[6], words[7] }
                .Select(w => double.Parse(w, CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>The texts of the says the server logged for squad number unum, in order.</summary>
        public static List<string> Says(string[] lines, int unum)
        {
            return Logged(lines, unum, "say").Select(l => l.Substring(l.LastIndexOf(' ') + 1).TrimEnd(')')).ToList();
        }

        private static IEnumerable<string> Logged(string[] lines, int unum, string command)
        {
            return lines.Where(l => l.StartsWith("cycle ") && l.Contains(" GalleVik " + unum + " (" + command + " "));
        }

        /// <summary>Captures Console.Out and Console.Error while action runs.</summary>
        public static string[] Capture(Action action)
        {
            TextWriter oldOut = Console.Out, oldError = Console.Error;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            Console.SetError(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetError(oldError);
            }
            return writer.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
        }

        private static string[] Run(string serverArgs, int port, Action<int>[] agents)
        {
            return Capture(() =>
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                port = ((IPEndPoint)listener.LocalEndpoint).Port;
                SimServer.Server server = new SimServer.Server(SimServer.Options.Parse(serverArgs.Split(' ', StringSplitOptions.RemoveEmptyEntries)), listener);
                Exception failure = null;
                List<Thread> threads = agents.Select(agent => new Thread(() =>
                {
                    try { agent(port); } catch (Exception e) { failure = e; }
                })).ToList();
                threads.Add(new Thread(() => server.Run()));
                threads.ForEach(t => { t.IsBackground = true; t.Start(); });
                foreach (Thread thread in threads)
                {
                    Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the match did not end");
                }
                if (failure != null)
                {
                    throw new Exception("an agent failed", failure);
                }
            });
        }
    }
}
